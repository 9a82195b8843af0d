/*
 * Builds Revit views, a schedule and sheet cleanup for one package of elements by overriding steps
 * of AnnotationBuilderBase. SetPackage passes the valid elements, and a hash set joining assembly
 * member ids with selected element ids, to the instance. Later steps read an element array through
 * SelfHolder812 and an id collection through SingletonHolder063. Views are tied to a package by a
 * text parameter looked up by name. GetViewsWithValue finds views by that value so the sheet
 * cleanup and SetParameter can act on them. Each created view gets the crop box built in
 * CreateCropBox, then HideUnrelatedElements and a name built from EagerCairn's value.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Sheets;

namespace alleBex
{
    internal sealed partial class AssemblyViewPackage : AnnotationBuilderBase
    {
    /// <summary>
    /// Backing field for PackageId; nothing in this class reads it directly.
    /// </summary>
    private string packageId;

    private Autodesk.Revit.DB.Element[] packageElements;

    /// <summary>
    /// Backing field for MemberIds; a set, so each element id appears at most once.
    /// </summary>
    private System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> memberIds;
    public AssemblyViewPackage(Autodesk.Revit.DB.Document document, string templateName, string configurationName) : base(
        document, templateName, configurationName) {
    }
    protected override bool ResolveAssignTemplate()
    {
      // The result depends only on the two holder calls and never on instance state.
      return SingletonHolder01111.Call(Holder0244.Invoke());
    }
    internal string PackageId
    {
      get
      {
        return packageId;
      }
      set
      {
        packageId = value;
      }
    }
    internal Autodesk.Revit.DB.Element[] PackageElements
    {
      get
      {
        return packageElements;
      }
      set
      {
        packageElements = value;
      }
    }
    internal System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> MemberIds
    {
      get
      {
        return memberIds;
      }
      set
      {
        memberIds = value;
      }
    }
    /// <summary>
    /// Both queries below read the raw elements argument. An array with null entries therefore
    /// relies on IsElementValid and IsPackageElement to screen them.
    /// </summary>
    public void SetPackage(string sheetNumber, Autodesk.Revit.DB.Element[] elements)
    {
      // Cart receives the new key before anything else is stored.
      Cart.Invoke(this, sheetNumber);
      // The Where runs eagerly through ToArray, so the array passed on is a snapshot. Later
      // changes to the argument do not reach it.
      SingletonHolder0784.Invoke(this, System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Element>(System.Linq.Enumerable.Where<Autodesk.Revit.DB.Element>(elements, AssemblyViewPackage.Selectors.elementFilter ?? (AssemblyViewPackage.Selectors.elementFilter = new System.Func<Autodesk.Revit.DB.Element, bool>(AssemblyViewPackage.Selectors.Instance.IsElementValid)))));
      AssemblyViewPackage package = this;
      // Lazy until ToHashSet below. Only elements that are AssemblyInstance contribute, each
      // through GetMemberIds. This reads SelfHolder812 after the call above has run.
      System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId> assemblyMemberIds = System.Linq.Enumerable.SelectMany<Autodesk.Revit.DB.AssemblyInstance, Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.OfType<Autodesk.Revit.DB.AssemblyInstance>((System.Collections.IEnumerable)SelfHolder812.Invoke(this)), AssemblyViewPackage.Selectors.assemblyMemberSelector ?? (AssemblyViewPackage.Selectors.assemblyMemberSelector = new System.Func<Autodesk.Revit.DB.AssemblyInstance, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>(AssemblyViewPackage.Selectors.Instance.GetMemberIds)));
      // This reads the unfiltered argument, not the array filtered by IsElementValid. An element
      // fails here only if IsPackageElement rejects it.
      Autodesk.Revit.DB.Element[] candidates = elements;
      System.Func<Autodesk.Revit.DB.Element, bool> predicate = AssemblyViewPackage.Selectors.elementPredicate;
      // The static delegate is created once on first use and reused on later calls. The same `??`
      // caching is used for every Selectors delegate.
      if (predicate == null) {
      predicate = AssemblyViewPackage.Selectors.elementPredicate = new System.Func<Autodesk.Revit.DB.Element, bool>(AssemblyViewPackage.Selectors.Instance.IsPackageElement);
      }
      // Union drops duplicate ids across both sources. For example, assembly members {1,2} and
      // selected ids {2,5} give {1,2,5} before ToHashSet.
      Holder0635.Invoke(package, EnumerableExtensions.ToHashSet<Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.Union<Autodesk.Revit.DB.ElementId>(assemblyMemberIds, RevitExtensions2.ToElementIds(System.Linq.Enumerable.Where<Autodesk.Revit.DB.Element>(candidates, predicate)))));
    }
    /// <summary>
    /// The closure object carries this instance and the SheetInfo into ApplyName, because Transact
    /// only accepts a parameterless Action.
    /// </summary>
    public void ScheduleTransaction(SheetInfo sheetInfo)
    {
      AssemblyViewPackage.ParameterNameContext context = new AssemblyViewPackage.ParameterNameContext();
      context.owner = this;
      context.store = sheetInfo;
      // This runs outside any transaction and whether or not the next check passes.
      ViewportMetrics.Call(context.store, SelfInstanceHolder69.Invoke(this));
      // ApplyName, and with it ValidateSpool, only runs when SelfInstanceHolder69 yields an
      // object.
      if ((object)SelfInstanceHolder69.Invoke(this) != null) {
      RevitExtensions2.Transact(SentinelHolder1112.Invoke(this), StringResource.ReadString(52014), new System.Action(context.ApplyName));
      }
    }
    protected override System.ValueTuple<string, string> GetTitleBlockNames()
    {
      return new System.ValueTuple<string, string>(SummaryCalculator.Invoke(), EagerCairn.Invoke(this));
    }
    protected override void OnBeforeCreate()
    {
      // Runs cleanup for this package's value before the base class creates new views. Leftovers
      // from an earlier run with the same value are removed first.
      CloseViewsByName(SentinelHolder1112.Invoke(this), EagerCairn.Invoke(this));
    }
    /// <summary>
    /// This public static hides the base method of the same name. ReplaceSheetSchedules calls the
    /// base version explicitly afterwards, so the work inside one transaction is this class's
    /// cleanup followed by the base cleanup.
    /// </summary>
    public static void CloseViewsByName(Autodesk.Revit.DB.Document document, string sheetNumber)
    {
      AssemblyViewPackage.SheetPlacementContext context = new AssemblyViewPackage.SheetPlacementContext();
      context.document = document;
      context.sheetNumber = sheetNumber;
      RevitExtensions2.Transact(context.document, Canyon3.Invoke(StringResource.ReadString(207228), context.sheetNumber), new System.Action(context.ReplaceSheetSchedules));
    }
    protected override void ApplyViewSettings(Autodesk.Revit.DB.View view)
    {
      // Writes EagerCairn's value into the parameter found by name on the view. The two trailing
      // arguments come from stored resource values.
      bool updated = RevitExtensions2.SetParameterValue(view, StringResource.ReadString(207100), EagerCairn.Invoke(this), ResourceData.ReadInt32(45428) != 0, (ParameterScope) ResourceData.ReadInt32(45432));
    }
    /// <summary>
    /// Returns a lazy sequence. The collector is only run when the caller enumerates it.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.View> GetViewsWithValue(Autodesk.Revit.DB.Document document, string value)
    {
      // A null or empty value skips the search, so views with an empty parameter are never
      // matched.
      if (!StringExtensions.IsNullOrEmpty(value)) {
      Autodesk.Revit.DB.ParameterElement parameter = RevitExtensions2.FindParameterByName(document, StringResource.ReadString(207100));
      Autodesk.Revit.DB.ElementId parameterId;
      // A missing parameter falls back to ElementIdCache.Cache instead of failing. The null check
      // below then decides whether a search happens at all.
      if ((object)parameter == null) {
      parameterId = ElementIdCache.Cache;
      }
      else {
      parameterId = SingletonHolder1314.Invoke(parameter);
      }
      Autodesk.Revit.DB.ElementId filterParameterId = parameterId;
      if ((object)filterParameterId != null) {
      // Collects elements of the View type handle in the document and applies one parameter rule
      // (parameter id, stored operator, value). The result is cast to View.
      return System.Linq.Enumerable.Cast<Autodesk.Revit.DB.View>(CollectorFactory.Call(SingletonHolder00511.Invoke(BriskKettleHolder.Invoke(document), TypeResolver.Invoke(ViewTypeHandles.GetTypeHandle())), SharedHolder76.Invoke(RevitExtensions2.CreateParameterFilterRule(filterParameterId, (RevitExtensions2.FilterOperator) ResourceData.ReadInt32(45436), value))));
      }
      }
      return System.Array.Empty<Autodesk.Revit.DB.View>();
    }
    /// <summary>
    /// Cart gets the new value first; the views are still found by oldValue. Both old and new
    /// values go to SetViewParameters so it can work from the matched set.
    /// </summary>
    protected override void SetParameter(string oldValue, string newValue)
    {
      Cart.Invoke(this, newValue);
      SetViewParameters(GetViewsWithValue(SentinelHolder1112.Invoke(this), oldValue), oldValue, newValue);
    }
    public static void UpdateParameter(Autodesk.Revit.DB.Document document, string oldValue, string newValue)
    {
      // A short-lived instance with a null template name lets callers rename package views without
      // building a whole package.
      new AssemblyViewPackage(document, null, StringHolder.Text).SetParameter(oldValue, newValue);
    }
    /// <summary>
    /// Only elements from SelfHolder812 feed the bounds. Assemblies contribute their members'
    /// boxes, and other elements contribute their own box only when HasGeometry is true.
    /// </summary>
    protected override Autodesk.Revit.DB.BoundingBoxXYZ CreateCropBox()
    {
      AssemblyViewPackage.BoundsAccumulator bounds = new AssemblyViewPackage.BoundsAccumulator();
      bounds.owner = this;
      // Both corners start from the same shared point. ExtendMaxCorner and ExtendMinCorner only take a
      // point as it is when a corner is null, so any non-null start point is folded in with the
      // element boxes.
      bounds.maxCorner = PointRegistry.NoPoint;
      bounds.minCorner = PointRegistry.NoPoint;
      Autodesk.Revit.DB.Element[] elements = SelfHolder812.Invoke(this);
      // Start index and step come from stored integers, so the loop visits whatever stride they
      // define over the array.
      int index = ResourceData.ReadInt32(45440);
      while (index < (int) ElementArrayLengthReader2.GetLength(elements))
      {
        Autodesk.Revit.DB.Element element = elements[index];
        Autodesk.Revit.DB.AssemblyInstance assembly = AssemblyInstanceCaster2.AsAssemblyInstance(element);
        if ((object)assembly != null)
        {
          System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> members = RevitExtensions2.GetAssemblyMembers(assembly);
          // The selector delegate is cached on the accumulator, so one delegate serves every
          // assembly in the loop.
          System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.BoundingBoxXYZ> selector = bounds.boundsSelector;
          if (selector == null)
          {
            selector = bounds.boundsSelector = new System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.BoundingBoxXYZ>(bounds.GetElementBounds) ;
          }
          {
            // Member boxes come from the default 3D view. WhereNotNull drops members with no box,
            // so they do not reach the corner updates.
            System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.BoundingBoxXYZ> enumerator = EnumeratorSource.Call(EnumerableExtensions.WhereNotNull<Autodesk.Revit.DB.BoundingBoxXYZ>(System.Linq.Enumerable.Select<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.BoundingBoxXYZ>(members, selector)));
            // Hand-written foreach: the finally block runs InstanceHolder0177 on the enumerator
            // even if a box read throws.
            try
            {
              while (ViewFilter.Call(enumerator))
              {
                Autodesk.Revit.DB.BoundingBoxXYZ box = InstanceHolder1059.Call(enumerator);
                bounds.ExtendMaxCorner(RevitExtensions2.GetMax(box));
                bounds.ExtendMinCorner(RevitExtensions2.GetMin(box));
              }
            }
            finally
            {
              if (enumerator != null)
              {
                InstanceHolder0177.Call(enumerator);
              }
            }
          }
        }
        else if (RevitExtensions2.HasGeometry(element))
        {
          // Non-assembly elements are measured in the same default 3D view as assembly members, so
          // both kinds of box share one frame.
          Autodesk.Revit.DB.BoundingBoxXYZ elementBox = ElementBoundsProvider.Call(element, AnnotationBuilderBase.GetDefault3DView(SentinelHolder1112.Invoke(this)));
          if ((object)elementBox != null)
          {
            bounds.ExtendMaxCorner(RevitExtensions2.GetMax(elementBox));
            bounds.ExtendMinCorner(RevitExtensions2.GetMin(elementBox));
          }
        }
        index += ResourceData.ReadInt32(45444);
      }
      // A new box takes the accumulated corners. If nothing was folded in, both corners are still
      // PointRegistry.NoPoint.
      Autodesk.Revit.DB.BoundingBoxXYZ cropBox = Holder486.Invoke();
      SharedHolder1010.Call(cropBox, bounds.maxCorner);
      DefaultHolder06.Call(cropBox, bounds.minCorner);
      return cropBox;
    }
    /// <summary>
    /// Returns the id of a Level, not a title block. Package levels are tried first, then all
    /// document levels.
    /// </summary>
    protected override Autodesk.Revit.DB.ElementId CreateTitleBlockId()
    {
      System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Level> levels = System.Linq.Enumerable.Select<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Level>(SelfHolder812.Invoke(this), AssemblyViewPackage.Selectors.levelSelector ?? (AssemblyViewPackage.Selectors.levelSelector = new System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Level>(AssemblyViewPackage.Selectors.Instance.GetLevel)));
      System.Func<Autodesk.Revit.DB.Level, bool> levelFilter = AssemblyViewPackage.Selectors.levelPredicate;
      if (levelFilter == null) {
      levelFilter = AssemblyViewPackage.Selectors.levelPredicate = new System.Func<Autodesk.Revit.DB.Level, bool>(AssemblyViewPackage.Selectors.Instance.IsLevelValid);
      }
      // Invalid levels are dropped, duplicates collapse by level id, and the rest is sorted
      // ascending by Holder16. For example, elements on levels with values 10, 0 and 10 (the same
      // level twice) give [0, 10], and the level with 0 is returned.
      Autodesk.Revit.DB.Level[] elementLevels = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Level>(System.Linq.Enumerable.OrderBy<Autodesk.Revit.DB.Level, double>(SequenceIterators.DistinctBy<Autodesk.Revit.DB.Level, Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.Where<Autodesk.Revit.DB.Level>(levels, levelFilter), AssemblyViewPackage.Selectors.levelIdSelector ?? (AssemblyViewPackage.Selectors.levelIdSelector = new System.Func<Autodesk.Revit.DB.Level, Autodesk.Revit.DB.ElementId>(AssemblyViewPackage.Selectors.Instance.GetLevelIdOf))), AssemblyViewPackage.Selectors.levelElevationSelector ?? (AssemblyViewPackage.Selectors.levelElevationSelector = new System.Func<Autodesk.Revit.DB.Level, double>(AssemblyViewPackage.Selectors.Instance.GetElevation))));
      if (System.Linq.Enumerable.Any<Autodesk.Revit.DB.Level>(elementLevels)) {
      return SingletonHolder1314.Call(System.Linq.Enumerable.First<Autodesk.Revit.DB.Level>(elementLevels));
      }
      // Fallback when no package element has a usable level. All document levels are sorted
      // descending by Holder16.
      Autodesk.Revit.DB.Level[] allLevels = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Level>(System.Linq.Enumerable.OrderByDescending<Autodesk.Revit.DB.Level, double>(System.Linq.Enumerable.Cast<Autodesk.Revit.DB.Level>(SingletonHolder00511.Invoke(BriskKettleHolder.Invoke(SentinelHolder1112.Invoke(this)), TypeResolver.Invoke(LevelTypeHandleProvider.GetTypeHandle()))), AssemblyViewPackage.Selectors.levelSortSelector ?? (AssemblyViewPackage.Selectors.levelSortSelector = new System.Func<Autodesk.Revit.DB.Level, double>(AssemblyViewPackage.Selectors.Instance.GetSortElevation))));
      // Takes the first level in descending order that MatchesCropTop accepts. If none matches, it
      // takes the last one, which is the level with the lowest value.
      Autodesk.Revit.DB.Level level = System.Linq.Enumerable.FirstOrDefault<Autodesk.Revit.DB.Level>(allLevels, new System.Func<Autodesk.Revit.DB.Level, bool>(MatchesCropTop)) ?? System.Linq.Enumerable.Last<Autodesk.Revit.DB.Level>(allLevels);
      if ((object)level == null) {
      return null;
      }
      return SingletonHolder1314.Invoke(level);
    }
    protected override Autodesk.Revit.DB.ElementId FindTypeId(string name)
    {
      // Always null, whatever name is given.
      return null;
    }
    protected override bool HasParameter(string name)
    {
      // Ignores the name; the answer is a stored flag.
      return ResourceData.ReadInt32(45448) != 0;
    }
    protected override View3DCreator CreateViewTemplate(AnnotationRecord record)
    {
      return new View3DCreator();
    }
    protected override Autodesk.Revit.DB.View3D Create3DView(View3DCreator creator)
    {
      View3DCreator viewCreator = creator;
      Autodesk.Revit.DB.Document document = SentinelHolder1112.Invoke(this);
      Autodesk.Revit.DB.BoundingBoxXYZ cropBox = CropBox;
      // A nullable starting with no value is passed to ResetValue by ref before use, so
      // Create3DView sees whatever that reset leaves.
      OrientationDirection? orientation = new OrientationDirection?();
      NullableOrientationResetter.ResetValue(ref orientation);
      Autodesk.Revit.DB.View3D view = viewCreator.Create3DView(document, cropBox, orientation);
      // Filtering runs before naming, so the view already holds only related content when the name
      // parameter is set.
      HideUnrelatedElements(view);
      AnnotationBuilderBase.SetViewParameter(view, Lahar.Invoke(ServiceHolder772.Invoke(), EagerCairn.Invoke(this)));
      return view;
    }
    protected override PlanSpec CreatePlanSpec(AnnotationRecord record)
    {
      return new PlanSpec();
    }
    protected override Autodesk.Revit.DB.ViewPlan CreatePlan(PlanSpec creator)
    {
      AssemblyViewPackage.PlanRangeApplier applier = new AssemblyViewPackage.PlanRangeApplier();
      // The plan is built from the same CropBox and TitleBlockId (the level id chosen in
      // CreateTitleBlockId) as the other views.
      applier.plan = creator.CreatePlan(SentinelHolder1112.Invoke(this), CropBox, TitleBlockId, HolderWhiskeyTwo.Invoke(), null, ResourceData.ReadInt32(45452) != 0);
      // The view range is read into the applier and changed in memory. The plan only receives it
      // inside the transaction at the end of the nested checks.
      applier.planRange = NimbusSlot.Call(applier.plan);
      Autodesk.Revit.DB.ElementId firstLevelId = Holder1137.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45456));
      Autodesk.Revit.DB.ElementId secondLevelId = Holder1137.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45460));
      Autodesk.Revit.DB.ElementId thirdLevelId = Holder1137.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45464));
      Autodesk.Revit.DB.ElementId fourthLevelId = Holder1137.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45468));
      // All four planes must report valid level ids, or the range is left as created. Hiding and
      // naming below still run either way.
      if (RevitExtensions2.IsValid(firstLevelId))
      {
        if (RevitExtensions2.IsValid(secondLevelId))
        {
          if (RevitExtensions2.IsValid(thirdLevelId))
          {
            if (RevitExtensions2.IsValid(fourthLevelId))
            {
              Autodesk.Revit.DB.Level firstLevel = LevelCaster2.Cast(Holder0532.Call(SentinelHolder1112.Invoke(this), firstLevelId));
              // Offset equals a crop-box coordinate minus the plane level's Holder16 value,
              // combined with a stored constant through InstanceHolder1196. For example, a
              // coordinate of 12 over a level at 3 gives 9 before that combination.
              HolderDelta2.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45472), InstanceHolder1196.Invoke(ResourceData.ReadDouble(45476), Catalog2.Call(Holder0132.Call(CropBox)) - Holder16.Call(firstLevel)));
              Autodesk.Revit.DB.Level secondLevel = LevelCaster2.Cast(Holder0532.Call(SentinelHolder1112.Invoke(this), secondLevelId));
              HolderDelta2.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45484), InstanceHolder1196.Invoke(ResourceData.ReadDouble(45488), Catalog2.Call(Holder0132.Call(CropBox)) - Holder16.Call(secondLevel)));
              // This plane gets a fixed stored offset. The third level id read above is only
              // checked for validity and never loaded.
              HolderDelta2.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45496), ResourceData.ReadDouble(45500));
              Autodesk.Revit.DB.Level fourthLevel = LevelCaster2.Cast(Holder0532.Call(SentinelHolder1112.Invoke(this), fourthLevelId));
              // Uses the Pylon2 corner of the crop box and HarborKeel, in contrast to the
              // Holder0132 corner and InstanceHolder1196 used for the first two planes.
              HolderDelta2.Call(applier.planRange, (Autodesk.Revit.DB.PlanViewPlane) ResourceData.ReadInt32(45508), HarborKeel.Invoke(ResourceData.ReadDouble(45512), Catalog2.Call(Pylon2.Call(CropBox)) - Holder16.Call(fourthLevel)));
              // Applying the range inside Transact is the only change that writes the edited
              // PlanViewRange back to the plan.
              Autodesk.Revit.DB.TransactionStatus status = RevitExtensions2.Transact(SentinelHolder1112.Invoke(this), StringResource.ReadString(207261), new System.Action(applier.ApplyPlanRange));
            }
          }
        }
      }
      HideUnrelatedElements(applier.plan);
      AnnotationBuilderBase.SetViewParameter(applier.plan, Lahar.Invoke(SingletonHolder0198.Invoke(), EagerCairn.Invoke(this)));
      return applier.plan;
    }
    protected override SectionCreator CreateSectionSpec(AnnotationRecord record)
    {
      return new SectionCreator();
    }
    protected override Autodesk.Revit.DB.ViewSection CreateSection(SectionCreator creator)
    {
      Autodesk.Revit.DB.ViewSection section = creator.CreateSection(SentinelHolder1112.Invoke(this), CropBox);
      HideUnrelatedElements(section);
      // The section name joins the SectionNameFormat pattern, EagerCairn's value and the creator's
      // direction label.
      AnnotationBuilderBase.SetViewParameter(section, MessageFormatter.Invoke(SectionNameFormat.Invoke(), EagerCairn.Invoke(this), creator.DirectionLabel));
      return section;
    }
    protected override OffsetSectionCreator CreateElevationSpec(AnnotationRecord record)
    {
      return new OffsetSectionCreator();
    }
    protected override Autodesk.Revit.DB.ViewSection CreateElevation(OffsetSectionCreator creator, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ViewPlan> plans, Autodesk.Revit.DB.ElevationMarker marker)
    {
      // Only the first plan is used as the elevation's host. An empty plans sequence makes First
      // throw.
      Autodesk.Revit.DB.ViewSection elevation = ElevationViewFactory.Call(marker, SentinelHolder1112.Invoke(this), SingletonHolder1314.Call(System.Linq.Enumerable.First<Autodesk.Revit.DB.ViewPlan>(plans)), creator.SectionOffset);
      HideUnrelatedElements(elevation);
      AnnotationBuilderBase.SetViewParameter(elevation, MessageFormatter.Invoke(InstanceHolder0337.Invoke(), EagerCairn.Invoke(this), creator.DirectionLabel));
      return elevation;
    }
    protected override ScheduleCreatorBase BuildRecord(AnnotationRecord record)
    {
      // The same named parameter is passed twice, once for each role in the creator, with a stored
      // filter type.
      return new FilteredScheduleCreator(StringResource.ReadString(207100), StringResource.ReadString(207100), (Autodesk.Revit.DB.ScheduleFilterType) ResourceData.ReadInt32(45520));
    }
    protected override Autodesk.Revit.DB.ViewSchedule CreateSchedule(ScheduleCreatorBase creator)
    {
      AssemblyViewPackage.ScheduleFieldMatcher matcher = new AssemblyViewPackage.ScheduleFieldMatcher();
      // The schedule is built against the first package element, so the package must hold at least
      // one element.
      Autodesk.Revit.DB.ViewSchedule schedule = creator.CreateSchedule(SentinelHolder1112.Invoke(this), System.Linq.Enumerable.First<Autodesk.Revit.DB.Element>(SelfHolder812.Invoke(this)));
      AnnotationBuilderBase.SetViewParameter(schedule, SingletonHolder055.Invoke(EagerCairn.Invoke(this), StringResource.ReadString(1962), ScheduleTitleReader.Call(TableRowCaster.CastToTableRow(creator))));
      AssemblyViewPackage.ScheduleFieldMatcher target = matcher;
      // Same lookup and fallback as in GetViewsWithValue. ElementIdCache.Cache stands in when the
      // parameter is not found.
      Autodesk.Revit.DB.ParameterElement parameter = RevitExtensions2.FindParameterByName(SentinelHolder1112.Invoke(this), StringResource.ReadString(207100));
      Autodesk.Revit.DB.ElementId parameterId;
      if ((object)parameter == null) {
      parameterId = ElementIdCache.Cache;
      }
      else {
      parameterId = SingletonHolder1314.Invoke(parameter);
      }
      target.fieldId = parameterId;
      // Finds the schedule field whose parameter id matches fieldId. If none matches, the field is
      // left alone.
      Autodesk.Revit.DB.ScheduleField field = System.Linq.Enumerable.FirstOrDefault<Autodesk.Revit.DB.ScheduleField>(RevitExtensions2.GetFields(Vertex.Call(schedule)), new System.Func<Autodesk.Revit.DB.ScheduleField, bool>(matcher.MatchesFieldId));
      if ((object)field != null) {
      SelfHolder60.Call(field, ResourceData.ReadInt32(45524) != 0);
      }
      return schedule;
    }
    /// <summary>
    /// Finds package-tagged elements visible in the view, expands them to nested elements, and
    /// passes those that BelongsToView accepts to Holder0733.
    /// </summary>
    private void HideUnrelatedElements(Autodesk.Revit.DB.View view)
    {
      AssemblyViewPackage.ViewElementFilter filter = new AssemblyViewPackage.ViewElementFilter();
      filter.view = view;
      Autodesk.Revit.DB.ParameterElement parameter = RevitExtensions2.FindParameterByName(SentinelHolder1112.Invoke(this), StringResource.ReadString(207100));
      Autodesk.Revit.DB.ElementId parameterId = (object)parameter == null ? ElementIdCache.Cache : SingletonHolder1314.Call(parameter);
      // The collector is scoped to the view's id, and the filter is built from two rules. The
      // second rule matches elements whose parameter compares to EagerCairn's value under the
      // stored operator.
      Autodesk.Revit.DB.FilteredElementCollector collector = CollectorFactory.Invoke(DocumentElementSource.Invoke(SentinelHolder1112.Invoke(this), SingletonHolder1314.Call(filter.view)), ParameterFilterBuilder.Invoke(SharedHolder76.Invoke(HolderBR.Invoke(StringResource.ReadString(207100))), SharedHolder76.Invoke(RevitExtensions2.CreateParameterFilterRule(parameterId, (RevitExtensions2.FilterOperator) ResourceData.ReadInt32(45528), EagerCairn.Invoke(this)))));
      // Narrowing by SingletonHolder063's ids only happens when that collection is non-empty. An
      // empty set leaves the collector unrestricted rather than matching nothing.
      if (System.Linq.Enumerable.Any<Autodesk.Revit.DB.ElementId>(SingletonHolder063.Invoke(this))) {
      collector = InstanceHolder0186.Call(collector, SingletonHolder063.Invoke(this));
      }
      // Each collected element is replaced by its nested elements through GetChildElements. Only
      // those BelongsToView accepts for this view keep their ids.
      Autodesk.Revit.DB.ElementId[] hiddenIds = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.ElementId>(RevitExtensions2.ToElementIds(System.Linq.Enumerable.Where<Autodesk.Revit.DB.Element>(System.Linq.Enumerable.SelectMany<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Element>(SingletonHolder1134.Call(collector), AssemblyViewPackage.Selectors.childElementSelector ?? (AssemblyViewPackage.Selectors.childElementSelector = new System.Func<Autodesk.Revit.DB.Element, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>>(AssemblyViewPackage.Selectors.Instance.GetChildElements))), new System.Func<Autodesk.Revit.DB.Element, bool>(filter.BelongsToView))));
      // Holder0733 is skipped entirely when nothing qualified.
      if (System.Linq.Enumerable.Any<Autodesk.Revit.DB.ElementId>(hiddenIds)) {
      Holder0733.Call(filter.view, hiddenIds);
      }
    }
    /// <summary>
    /// The expression turns "level value above the crop box's third coordinate" into 1 or 0. It
    /// compares that against a stored integer, so the same method can mean above or not above.
    /// </summary>
    private bool MatchesCropTop(Autodesk.Revit.DB.Level level)
    {
      return (!(Holder16.Call(level) <= Catalog2.Call(Pylon2.Call(CropBox))) ? 1 : 0) == ResourceData.ReadInt32(45532);
    }
    [Serializable]
    internal sealed partial class Selectors
    {
      /// <summary>
      /// Shared instance whose methods back every cached delegate below.
      /// </summary>
      public static readonly AssemblyViewPackage.Selectors Instance = SelfHolder1273.Invoke();

      /// <summary>
      /// These static fields cache delegates so each is allocated once across all packages. Each is
      /// filled by the `??` or null check at its use site.
      /// </summary>
      public static Func<Autodesk.Revit.DB.Element, bool> elementFilter;

      public static Func<Autodesk.Revit.DB.AssemblyInstance, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>> assemblyMemberSelector;

      public static Func<Autodesk.Revit.DB.Element, bool> elementPredicate;

      public static Func<Autodesk.Revit.DB.ScheduleSheetInstance, Autodesk.Revit.DB.ElementId> sheetInstanceIdSelector;

      public static Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Level> levelSelector;

      public static Func<Autodesk.Revit.DB.Level, bool> levelPredicate;

      public static Func<Autodesk.Revit.DB.Level, Autodesk.Revit.DB.ElementId> levelIdSelector;

      public static Func<Autodesk.Revit.DB.Level, double> levelElevationSelector;

      public static Func<Autodesk.Revit.DB.Level, double> levelSortSelector;

      public static Func<Autodesk.Revit.DB.Element, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>> childElementSelector;

      internal bool IsElementValid(Autodesk.Revit.DB.Element element)
      {
        var isValid = RevitExtensions2.IsValid(element);
        return isValid;
      }

      internal System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId> GetMemberIds(Autodesk.Revit.DB.AssemblyInstance assembly)
      {
        var memberIds = Holder1192.Call(assembly);
        return memberIds;
      }

      internal Autodesk.Revit.DB.ElementId GetSheetInstanceId(Autodesk.Revit.DB.ScheduleSheetInstance sheetInstance)
      {
        var instanceId = InstanceHolder3.Call(sheetInstance);
        return instanceId;
      }

      internal Autodesk.Revit.DB.Level GetLevel(Autodesk.Revit.DB.Element element)
      {
        var level = RevitExtensions2.GetLevel(element);
        return level;
      }

      internal bool IsLevelValid(Autodesk.Revit.DB.Level level)
      {
        var isValid = RevitExtensions2.IsValid(level);
        return isValid;
      }

      internal Autodesk.Revit.DB.ElementId GetLevelIdOf(Autodesk.Revit.DB.Level level)
      {
        var levelId = SingletonHolder1314.Call(level);
        return levelId;
      }

      internal double GetElevation(Autodesk.Revit.DB.Level level)
      {
        var elevation = Holder16.Call(level);
        return elevation;
      }

      internal double GetSortElevation(Autodesk.Revit.DB.Level level)
      {
        var elevation = Holder16.Call(level);
        return elevation;
      }

      internal System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> GetChildElements(Autodesk.Revit.DB.Element element)
      {
        // The two flags passed to GetNestedElements come from stored resource values.
        var children = RevitExtensions2.GetNestedElements(element, ResourceData.ReadInt32(107692) != 0, ResourceData.ReadInt32(107696) != 0);
        return children;
      }
    }

    /// <summary>
    /// Closure state for ScheduleTransaction. Transact calls ApplyName, which reads owner and
    /// store.
    /// </summary>
    private sealed class ParameterNameContext
    {
      public AssemblyViewPackage owner;
      public SheetInfo store;
      internal void ApplyName()
      {
        // The name comes from a chain of calls on the owner's document.
        string name = ServiceHolder108.Call(HolderLagoon.Call(SingletonHolder057.Invoke(), SentinelHolder1112.Invoke(this.owner)));
        if (!StringExtensions.IsNullOrEmpty(name))
        {
          // An empty name leaves the SheetInfo unchanged.
          StaticHolder1222.Call(this.store, name);
        }
          // ValidateSpool runs whether or not a name was applied.
          bool isValid = this.store.ValidateSpool(null, ResourceData.ReadInt32(107700) != 0);
      }
    }

    /// <summary>
    /// Closure state for CloseViewsByName. ReplaceSheetSchedules runs inside the transaction opened
    /// there, and MatchesSheetNumber serves as the sheet filter.
    /// </summary>
    private sealed class SheetPlacementContext
    {
      public Autodesk.Revit.DB.Document document;
      public string sheetNumber;
      public Func<Autodesk.Revit.DB.ViewSheet, bool> sheetPredicate;

      internal void ReplaceSheetSchedules()
      {
        // ToArray forces the lazy view query before any deletion, so the id list is fixed before
        // the document changes.
        Autodesk.Revit.DB.ElementId[] viewIds = RevitExtensions2.ToElementIds(AssemblyViewPackage.GetViewsWithValue(this.document, this.sheetNumber)).ToArray<Autodesk.Revit.DB.ElementId>();

        if (System.Linq.Enumerable.Any<Autodesk.Revit.DB.ElementId>(viewIds))
        {
          // Views tagged with the sheet number are passed to SelfHolder093 first. This happens
          // whether or not a matching sheet exists.
          System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> deletedIds = SelfHolder093.Call(this.document, viewIds);
        }
          System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ViewSheet> sheets = RevitExtensions2.GetViewSheets(this.document);
          Func<Autodesk.Revit.DB.ViewSheet, bool> predicate = this.sheetPredicate;
          if (predicate == null)
          {
        predicate = this.sheetPredicate = new Func<Autodesk.Revit.DB.ViewSheet, bool>(this.MatchesSheetNumber);
          }
          {
          // Only the first sheet with an exact ordinal number match is processed.
          Autodesk.Revit.DB.ViewSheet sheet = System.Linq.Enumerable.FirstOrDefault<Autodesk.Revit.DB.ViewSheet>(sheets, predicate);
          if ((object)sheet != null) {
          // Still lazy here; it is consumed by Holder0185 below, before SelfHolder093 runs, so
          // schedule instance ids are read while the sheet is intact.
          System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId> scheduleInstanceIds = System.Linq.Enumerable.Select<Autodesk.Revit.DB.ScheduleSheetInstance, Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.Cast<Autodesk.Revit.DB.ScheduleSheetInstance>(RevitExtensions2.ToElements(Codec.Call(sheet, InstanceHolder1116.Invoke(TypeResolver.Invoke(ScheduleSheetInstanceTypeHandle.GetTypeHandle()))), this.document)), AssemblyViewPackage.Selectors.sheetInstanceIdSelector ?? (AssemblyViewPackage.Selectors.sheetInstanceIdSelector = new System.Func<Autodesk.Revit.DB.ScheduleSheetInstance, Autodesk.Revit.DB.ElementId>(AssemblyViewPackage.Selectors.Instance.GetSheetInstanceId)));
          System.Collections.Generic.ISet<Autodesk.Revit.DB.ElementId> viewportIds = SingletonHolder442.Call(sheet);
          Autodesk.Revit.DB.Document targetDocument = this.document;
          // Viewport ids and schedule instance ids are gathered into one list so a single
          // SelfHolder093 call handles both.
          System.Collections.Generic.List<Autodesk.Revit.DB.ElementId> idsToDelete = SelfInstanceHolder045.Invoke();
          Holder0185.Call(idsToDelete, viewportIds);
          Holder0185.Call(idsToDelete, scheduleInstanceIds);
          System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> removedIds = SelfHolder093.Call(targetDocument, idsToDelete);
          }
          // Runs even when no sheet matched, so the base class's cleanup always follows inside
          // this transaction.
          AnnotationBuilderBase.CloseViewsByName(this.document, this.sheetNumber);
          }
      }

      /// <summary>
      /// Exact match with ordinal comparison. A package numbered "A1" does not match a sheet
      /// numbered "A10", and the case must match exactly.
      /// </summary>
      internal bool MatchesSheetNumber(Autodesk.Revit.DB.ViewSheet sheet)
      {
        var matches = string.Equals(InstanceHolder0456.Call(sheet), this.sheetNumber, StringComparison.Ordinal);
        return matches;
      }
    }

    /// <summary>
    /// Closure state for CreateCropBox. Both corners start at PointRegistry.NoPoint and are widened
    /// per box.
    /// </summary>
    private sealed class BoundsAccumulator
    {
      public AssemblyViewPackage owner;
      public Autodesk.Revit.DB.XYZ maxCorner;
      public Autodesk.Revit.DB.XYZ minCorner;
      /// <summary>
      /// Cached once per accumulator by CreateCropBox, so every assembly reuses the same delegate.
      /// </summary>
      public Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.BoundingBoxXYZ> boundsSelector;

      internal Autodesk.Revit.DB.BoundingBoxXYZ GetElementBounds(Autodesk.Revit.DB.Element element)
      {
        // Each member is measured in the owner document's default 3D view.
        var bounds = ElementBoundsProvider.Call(element, AnnotationBuilderBase.GetDefault3DView(SentinelHolder1112.Invoke(this.owner)));
        return bounds;
      }

      internal void ExtendMaxCorner(Autodesk.Revit.DB.XYZ point)
      {
        // A null corner just takes the point. This only applies if the starting point was null.
        if ((object)this.maxCorner == null)
        {
          this.maxCorner = point;
          return;
        }
        // Each of the three coordinates is combined on its own through InstanceHolder1196, and
        // SingletonHolder0774 builds a new point from the results. The stored point object itself
        // is never modified.
        this.maxCorner = SingletonHolder0774.Invoke(InstanceHolder1196.Invoke(CoordinateX.Call(this.maxCorner), CoordinateX.Call(point)), InstanceHolder1196.Invoke(InstanceHolder10414.Call(this.maxCorner), InstanceHolder10414.Call(point)), InstanceHolder1196.Invoke(Catalog2.Call(this.maxCorner), Catalog2.Call(point)));
      }

      internal void ExtendMinCorner(Autodesk.Revit.DB.XYZ point)
      {
        if ((object)this.minCorner == null)
        {
          this.minCorner = point;
          return;
        }
        // Same per-coordinate combination as ExtendMaxCorner, using HarborKeel instead.
        this.minCorner = SingletonHolder0774.Invoke(HarborKeel.Invoke(CoordinateX.Call(this.minCorner), CoordinateX.Call(point)), HarborKeel.Invoke(InstanceHolder10414.Call(this.minCorner), InstanceHolder10414.Call(point)), HarborKeel.Invoke(Catalog2.Call(this.minCorner), Catalog2.Call(point)));
      }
    }

    /// <summary>
    /// Carries the plan and its edited view range into the transaction in CreatePlan.
    /// </summary>
    private sealed class PlanRangeApplier
    {
      public Autodesk.Revit.DB.ViewPlan plan;
      public Autodesk.Revit.DB.PlanViewRange planRange;
      internal void ApplyPlanRange()
      {
        ServiceHolder82.Call(this.plan, this.planRange);
      }
    }

    /// <summary>
    /// Carries the parameter id into the FirstOrDefault predicate in CreateSchedule. The id may be
    /// ElementIdCache.Cache if the parameter was not found.
    /// </summary>
    private sealed class ScheduleFieldMatcher
    {
      public Autodesk.Revit.DB.ElementId fieldId;
      internal bool MatchesFieldId(Autodesk.Revit.DB.ScheduleField field)
      {
        // SingletonHolder04311 compares the field's AnimationClock value with the stored id.
        var matches = SingletonHolder04311.Invoke(AnimationClock.Call(field), this.fieldId);
        return matches;
      }
    }

    /// <summary>
    /// Carries the target view into the Where predicate in HideUnrelatedElements.
    /// </summary>
    private sealed class ViewElementFilter
    {
      public Autodesk.Revit.DB.View view;
      internal bool BelongsToView(Autodesk.Revit.DB.Element element)
      {
        // The test is done by SingletonHolder10111 on the element and the view.
        var belongs = SingletonHolder10111.Call(element, this.view);
        return belongs;
      }
    }
  }
}
