/*
 * Builds a spool sheet for one assembly instance. It places orthographic 3D views and one group of
 * section detail views per orientation on the sheet, writes the spool's unique id and spool number
 * into parameters on each view, and later uses the same parameters to find those views again to
 * delete or renumber them. SetSpoolContext must run before any member that reads Spool,
 * SpoolNumber or ContinuationTagCandidateIds. OnBeforeCreate then removes views left from an
 * earlier run for the spool, and GenerateViews creates and places the new ones. Subclasses supply
 * rotation, view options, templates and detail cropping through four abstract hooks.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using System.Collections.Generic;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal abstract class AssemblyViewSpooler : AnnotationBuilderBase {
        internal const string SpoolViewRotationAngleKey = "eV_Spool_View_Rotation_Angle";
        internal const string SourceIdKey = "eV_SourceId";
        private const string SpoolIdKey = "eV_SpoolId";

        /// <summary>
        /// Orthographic 3D view creators are built once in the constructor, and GenerateViews reads
        /// them in array order.
        /// </summary>
        private readonly ThreeDViewCreator[] _assemblyOrtho3dViews;
        private ThreeDViewCreator[] AssemblyOrtho3dViews { get { return _assemblyOrtho3dViews; } }

        /// <summary>
        /// Section detail creators are appended group by group, following the enumeration order of
        /// SpoolViewNames.DetailOrientations.
        /// </summary>
        private readonly List<SectionViewCreator> _assemblyDetailViews = new List<SectionViewCreator>();
        private List<SectionViewCreator> AssemblyDetailViews { get { return _assemblyDetailViews; } }

        /// <summary>
        /// Every AddViewport and TryPlaceView call in GenerateViews receives this viewport type.
        /// Subclasses may set it.
        /// </summary>
        protected ElementId CustomViewportTypeId { get; set; }

        /// <summary>
        /// Hooks that GenerateViews calls for each created view. Rotation runs only when the
        /// creator places number tags, and detail cropping runs only for sections that place
        /// dimensions.
        /// </summary>
        protected abstract void ApplyViewRotation(View view, PlacementCommandBase placement);
        protected abstract void ApplyViewOptions(View view, ViewportPlacement placement, bool enabled);
        protected abstract void ApplyViewTemplate(View view, ViewportPlacement placement);
        protected abstract void ApplyDetailCrop(View view, SectionViewCreator creator);

        /// <summary>
        /// Each orientation's factory lambda captures that iteration's foreach variable. C# gives
        /// every iteration a fresh variable, so each SectionViewCreator gets its own orientation
        /// key rather than the last one.
        /// </summary>
        protected AssemblyViewSpooler(Document document, String name, String description) : base(document, name, description) {
            _assemblyOrtho3dViews = GetViewsOfType<ThreeDViewCreator>(
                StringResource.ReadString(48874),
                context => new ThreeDViewCreator()
            );

            foreach (KeyValuePair<AssemblyDetailViewOrientation, string> orientation in SpoolViewNames.DetailOrientations) {
                AssemblyDetailViews.AddRange(GetViewsOfType<SectionViewCreator>(orientation.Value, context => new SectionViewCreator(orientation.Key)));
            }
        }

        /// <summary>
        /// The flag is read from the document's spooling configuration on every call, not cached.
        /// </summary>
        protected override bool ResolveAssignTemplate() => SpoolManagerBase.GetSpoolingConfigData(Document).AssignTemplate;

        /// <summary>
        /// Each categorized schedule builder whose category id is invalid adds one error, formatted
        /// with its title. The base class errors follow these.
        /// </summary>
        protected override IEnumerable<String> GetExtraErrors() {
            List<String> errors = new List<String>();

            foreach (CategorizedScheduleBuilder builder in ScheduleViews.OfType<CategorizedScheduleBuilder>()) {
                if (!RevitExtensions2.IsValid(builder.ScheduleCategoryId)) {
                    errors.Add(String.Format(SpoolViewNames.InvalidScheduleFormat, builder.Title));
                }
            }

            return errors.Concat(base.GetExtraErrors());
        }

        /// <summary>
        /// The default ignores all three arguments and returns one stored flag for every view.
        /// Overrides can decide per view, for example from scalePercent.
        /// </summary>
        protected virtual Boolean IsViewSkipped(View view, ViewportPlacement placement, Int32 scalePercent) => ResourceData.ReadInt32(46228) != 0;

        protected AssemblyInstance Spool { get; private set; }

        protected string SpoolNumber { get; private set; }

        protected ElementId[] ContinuationTagCandidateIds { get; private set; }

        /// <summary>
        /// The candidate ids are copied into an array once, so the caller's sequence is not
        /// re-enumerated. A null argument becomes an empty array, so ContinuationTagCandidateIds is
        /// non-null after this call.
        /// </summary>
        public void SetSpoolContext(AssemblyInstance spool, String spoolNumber, IEnumerable<ElementId> continuationTagCandidateIds) {
            Spool = spool;
            SpoolNumber = spoolNumber;
            ContinuationTagCandidateIds = continuationTagCandidateIds?.ToArray() ?? Array.Empty<ElementId>();
        }

        /// <summary>
        /// A null manager is ignored, and no sheet is registered.
        /// </summary>
        public virtual void AttachSpoolManager(SpoolManagerDataBase spoolManagerData) {
            spoolManagerData?.AddSheet(Sheet);
        }

        protected override ValueTuple<String, String> GetTitleBlockNames() => new ValueTuple<string, string>(SpoolViewNames.SheetTitle, Spool.GetSpoolName());

        /// <summary>
        /// Views from any earlier run for this spool are deleted before the base class creates the
        /// new set.
        /// </summary>
        protected override void OnBeforeCreate() {
            StoreSpoolData(Document, Spool.Id, SpoolNumber, Spool.UniqueId);
        }

        /// <summary>
        /// A single transaction, titled with the spool number, first closes open views matched by
        /// that number and then deletes every view that GetSpoolViews matches. The matches are
        /// copied into an array before Delete, so the collector is not being read while elements
        /// are removed. When nothing matches, no delete is issued.
        /// </summary>
        public static void StoreSpoolData(Document document, ElementId spoolId, String spoolNumber, String sourceKey) {
            RevitExtensions2.Transact(document, String.Format(StringResource.ReadString(210319), spoolNumber), () => {
                CloseViewsByName(document, spoolNumber);

                ElementId[] findId = RevitExtensions2.ToElementIds(GetSpoolViews(document, spoolId, spoolNumber, sourceKey))
                    .ToArray();

                if (findId.Any()) {
                    var deleteId = document.Delete(findId);
                }
            });
        }

        /// <summary>
        /// Binds the source-id parameter to a category, so that ApplyViewSettings can write it and
        /// GetSpoolViews can filter on it.
        /// </summary>
        internal static void EnsureSpoolParameters(Document document) {
            RevitExtensions2.TryBindParameter(document, StringResource.ReadString(209592), new[] { (BuiltInCategory)ResourceData.ReadInt32(46232) });
        }

        /// <summary>
        /// The spool's UniqueId and spool number written here are the values GetSpoolViews later
        /// compares against.
        /// </summary>
        protected override void ApplyViewSettings(View view) {
            Boolean sourceIdSet = RevitExtensions2.SetParameterValue(view, StringResource.ReadString(209592), Spool.UniqueId, ResourceData.ReadInt32(46236) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(46240));

            Boolean spoolNumberSet = RevitExtensions2.SetParameterValue(view, StringResource.ReadString(210360), SpoolNumber, ResourceData.ReadInt32(46244) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(46248));
        }

        /// <summary>
        /// Combines every rule with a LogicalAndFilter, so a view must pass all of them: a built-in
        /// parameter equal to spoolId, a built-in parameter compared with spoolNumber, the
        /// source-id parameter compared with sourceKey, and the spool-number parameter compared
        /// with spoolNumber. The last two rules are added only under the conditions below.
        /// </summary>
        private static IEnumerable<View> GetSpoolViews(Document document, ElementId spoolId, String spoolNumber, String sourceKey) {
            var filter = new List<ElementFilter>();
            filter.Add(
                new ElementParameterFilter(
                    ParameterFilterRuleFactory.CreateEqualsRule(
                        new ElementId((BuiltInParameter)ResourceData.ReadInt32(46252)),
                        spoolId
                    )
                )
            );

            filter.Add(
                new ElementParameterFilter(
                    RevitExtensions2.CreateParameterFilterRule(
                        new ElementId((BuiltInParameter)ResourceData.ReadInt32(46256)),
                        (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(46260),
                        spoolNumber
                    )
                )
            );

            // An empty or null sourceKey leaves out the source rule, so views are then matched by
            // id and number only.
            if (!StringExtensions.IsNullOrEmpty(sourceKey)) {
                ParameterElement sourceParameter = RevitExtensions2.FindParameterByName(document, StringResource.ReadString(209592));
                // When the named parameter does not exist, ElementIdCache.Cache is used instead.
                // The rule is dropped only if that value is also null.
                ElementId sourceParameterId = sourceParameter == null ? ElementIdCache.Cache : sourceParameter.Id;
                if (sourceParameterId != null) {
                    filter.Add(
                        new ElementParameterFilter(
                            RevitExtensions2.CreateParameterFilterRule(
                                sourceParameterId,
                                (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(46264),
                                sourceKey
                            )
                        )
                    );
                }
            }

            ParameterElement spoolNumberParameter = RevitExtensions2.FindParameterByName(document, StringResource.ReadString(210360));
            // The same lookup and fallback as for the source parameter, this time for the
            // spool-number parameter.
            ElementId documentSpoolNumber = spoolNumberParameter == null ? ElementIdCache.Cache : spoolNumberParameter.Id;
            if (documentSpoolNumber != null) {
                filter.Add(
                    new ElementParameterFilter(
                        RevitExtensions2.CreateParameterFilterRule(
                            documentSpoolNumber,
                            (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(46268),
                            spoolNumber
                        )
                    )
                );
            }

            // OfClass narrows the collector to View elements before the parameter filters run, so
            // the Cast cannot meet a non-view element.
            return new FilteredElementCollector(document)
                .OfClass(typeof(View))
                .WherePasses(new LogicalAndFilter(filter))
                .Cast<View>();
        }

        /// <summary>
        /// Views are looked up by oldSpoolNumber because they still carry the old value. Storing
        /// newSpoolNumber first does not change that lookup, which uses the argument directly.
        /// </summary>
        protected override void SetParameter(String oldSpoolNumber, String newSpoolNumber) {
            SpoolNumber = newSpoolNumber;
            SetViewParameters(
                GetSpoolViews(Document, Spool.Id, oldSpoolNumber, Spool.UniqueId),
                oldSpoolNumber,
                newSpoolNumber
            );
        }

        /// <summary>
        /// Only Spool is assigned here; SetSpoolContext is not called. This works because
        /// SetParameter sets SpoolNumber itself and reads only Spool and Document.
        /// </summary>
        public static void UpdateSpoolViews(AssemblyInstance spool, String previousSpoolNumber) {
            AssemblyViewSpooler spooler = SpoolManagerBase.GetSpoolViewSheetGenerator(spool.Document, null, StringHolder.Text);
            spooler.Spool = spool;
            spooler.SetParameter(previousSpoolNumber, spool.GetSpoolName());
        }

        /// <summary>
        /// For each 3D creator, the steps run in this order: create the view, compute its scale,
        /// add a viewport, rotate if tags are placed, place it unless IsViewSkipped says otherwise,
        /// then apply the template and options. The template and options therefore come after
        /// placement.
        /// </summary>
        public void GenerateViews() {
            ThreeDViewCreator[] orthoViews = AssemblyOrtho3dViews;
            // The start index and the step are both stored values, so the loop need not visit
            // every creator.
            for (Int32 index = ResourceData.ReadInt32(46272); index < orthoViews.Length; index += ResourceData.ReadInt32(46280)) {
                ThreeDViewCreator creator = orthoViews[index];
                StaticHolder91.Invoke().LogDebug(String.Format(StringResource.ReadString(210381), creator.Title));

                View3D view = creator.CreateView3D(Document, Spool.Id, AssignTemplate, SpoolNumber);

                Int32 scalePercent = creator.ComputeScalePercent(view);

                Viewport viewport = creator.AddViewport(Sheet, view, CustomViewportTypeId);

                if (creator.PlaceNumberTags) {
                    ApplyViewRotation(view, creator);
                }

                if (!IsViewSkipped(view, creator, scalePercent)) {
                    creator.TryPlaceView(Sheet, view, CustomViewportTypeId, viewport);
                }

                ApplyViewTemplate(view, creator);
                ApplyViewOptions(view, creator, ResourceData.ReadInt32(46276) != 0);
            }

            // A stored factor times the sum of the crop box corners gives a point. A vertical unit
            // line through that point is passed to PlaceTitleLine for each section.
            XYZ center = ResourceData.ReadDouble(46284) * (CreateCropBox().Min + CreateCropBox().Max);
            Line sectionLine = Line.CreateBound(center, center + XYZ.BasisZ);
            List<ViewSection> sectionViews = new List<ViewSection>();

            foreach (SectionViewCreator creator in AssemblyDetailViews) {
                StaticHolder91.Invoke().LogDebug(String.Format(StringResource.ReadString(210444), StringResource.ReadString(210471), (object)creator.ViewOrientation, creator.Title));

                // Each section is kept in sectionViews so that ApplyViewFilters can be run over
                // the sections inside a transaction.
                ViewSection section = creator.CreateViewSection(Document, Spool.Id, AssignTemplate);
                sectionViews.Add(section);

                RevitExtensions2.Transact(Document, StringResource.ReadString(210502), () => sectionViews.ForEach(ApplyViewFilters));

                Viewport viewport = creator.AddViewport(Sheet, section, CustomViewportTypeId);

                if (creator.PlaceDimensions) {
                    ApplyDetailCrop(section, creator);
                }

                if (creator.PlaceNumberTags) {
                    ApplyViewRotation(section, creator);
                }

                // The offset comes from a spool parameter, with a stored default. A title line is
                // drawn only when the offset is not almost equal to a second stored value.
                double offset = RevitExtensions2.GetParameterValueOrDefault<double>(Spool, StringResource.ReadString(210551), ResourceData.ReadDouble(46292), (ParameterScope)(byte)ResourceData.ReadInt32(46300));

                if (!NumericExtensions.IsAlmostEqual(offset, ResourceData.ReadDouble(46304), null)) {
                    RevitExtensions2.Transact(Document, StringResource.ReadString(210608), () => ViewportPlacement.PlaceTitleLine(section, offset, sectionLine));
                }

                Boolean placed = creator.TryPlaceView(Sheet, section, CustomViewportTypeId, viewport);
            }
        }

        /// <summary>
        /// Collects the distinct, valid workset ids of the assembly members and of the spool
        /// itself. It sets their visibility in the default 3D view inside a transaction, and only
        /// then reads the spool's bounding box in that view. When there are no valid worksets, no
        /// transaction is opened.
        /// </summary>
        protected override BoundingBoxXYZ CreateCropBox() {
            View3D view = GetDefault3DView(Document);

            WorksetId[] worksetIds = EnumerableExtensions.AppendItem(
                    RevitExtensions2.GetAssemblyMembers(Spool).Select(element => element.WorksetId),
                    Spool.WorksetId)
                .Where(worksetId => RevitExtensions2.IsValid(worksetId))
                .Distinct()
                .ToArray();

            if (worksetIds.Any()) {
                RevitExtensions2.Transact(Document, StringResource.ReadString(210631), () => {
                    foreach (WorksetId worksetId in worksetIds) {
                        view.SetWorksetVisibility(worksetId, (WorksetVisibility)ResourceData.ReadInt32(107896));
                    }
                });
            }

            return Spool.get_BoundingBox(view);
        }

        /// <summary>
        /// A spool with no level yields InvalidElementId rather than null.
        /// </summary>
        protected override ElementId CreateTitleBlockId() =>
            Spool.GetSpoolLevel()?.Id ?? ElementId.InvalidElementId;

        /// <summary>
        /// These overrides give fixed answers: FindTypeId never resolves a type, and the two flags
        /// come from stored values.
        /// </summary>
        protected override ElementId FindTypeId(String name) => null;

        protected override Boolean HasParameter(String name) => ResourceData.ReadInt32(46312) != 0;
        protected override Boolean IsEnabled => ResourceData.ReadInt32(46316) != 0;

        protected override View3DCreator CreateViewTemplate(AnnotationRecord record) => new View3DCreator();

        /// <summary>
        /// Each generated 3D, plan, section and elevation view is named from the spool number
        /// through SetViewParameter. Sections and elevations also include the creator's direction
        /// label.
        /// </summary>
        protected override View3D Create3DView(View3DCreator creator) {
            View3D view = creator.Create3DView(Document, CropBox, null);

            SetViewParameter(view, String.Format(SpoolViewNames.Ortho3dFormat, SpoolNumber));

            return view;
        }

        protected override PlanSpec CreatePlanSpec(AnnotationRecord record) => new PlanSpec();

        protected override ViewPlan CreatePlan(PlanSpec spec) {
            var viewPlan = spec.CreatePlan(Document, CropBox, TitleBlockId, HolderWhiskeyTwo.Invoke(), null, ResourceData.ReadInt32(46320) != 0);

            SetViewParameter(viewPlan, String.Format(SpoolViewNames.PlanFormat, SpoolNumber));

            return viewPlan;
        }

        protected override SectionCreator CreateSectionSpec(AnnotationRecord record) => new SectionCreator();

        protected override ViewSection CreateSection(SectionCreator creator) {
            var vs = creator.CreateSection(Document, CropBox);

            SetViewParameter(vs, String.Format(SpoolViewNames.SectionFormat, SpoolNumber, creator.DirectionLabel));

            return vs;
        }

        protected override OffsetSectionCreator CreateElevationSpec(AnnotationRecord record) => new OffsetSectionCreator();

        /// <summary>
        /// The elevation is hosted on the first plan in viewPlans. An empty sequence makes First
        /// throw InvalidOperationException.
        /// </summary>
        protected override ViewSection CreateElevation(OffsetSectionCreator creator, IEnumerable<ViewPlan> viewPlans, ElevationMarker marker) {
            var viewSection = marker.CreateElevation(Document, viewPlans.First().Id, creator.SectionOffset);

            SetViewParameter(viewSection, String.Format(SpoolViewNames.ElevationFormat, SpoolNumber, creator.DirectionLabel));

            return viewSection;
        }

        /// <summary>
        /// A builder can return null. In that case no name is set, and null is passed back to the
        /// caller.
        /// </summary>
        protected override ViewSchedule CreateSchedule(ScheduleCreatorBase builder) {
            var viewSchedule = builder.CreateSchedule(Document, Spool);

            if (viewSchedule != null) {
                SetViewParameter(viewSchedule, builder.Title);
            }

            return viewSchedule;
        }

        /// <summary>
        /// Only an exact, case-sensitive match with the stored schedule type selects the templated
        /// builder. Any other value, including null, gets a categorized builder. GetExtraErrors
        /// later checks only those categorized builders for an invalid category.
        /// </summary>
        protected override ScheduleCreatorBase BuildRecord(AnnotationRecord record) {
            if (!String.Equals(record.ScheduleType, StringResource.ReadString(210672))) {
                return new CategorizedScheduleBuilder(AssignTemplate);
            }

            return new TemplatedScheduleBuilder(AssignTemplate);
        }
    }
}
