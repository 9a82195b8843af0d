/*
 * Backs a Revit point-management form: it finds a project base point by category, builds grid rows
 * from points in linked models, writes one value into many grid cells, validates and formats rows,
 * and starts a point import with a column mapping. Grid handlers work on PointManagerData rows
 * fetched from GridView by row handle, and rows built here are given the form's current
 * CoordinateSystem. The nested DelegateCache exposes a shared Instance whose methods act as
 * predicates and projections in LINQ pipelines. Many tests compare against integers read from
 * ResourceData instead of literals.
 */
#nullable disable
using System;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows.Forms;
using ChangeTrackerState = alleBex.Core.Revit.UI.ChangeTrackerState;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ImportColumns = alleBex.Core.Revit.Points.Forms.ImportPoints.ImportColumns;
using System.Linq;
using alleBex.Core.Revit;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace alleBex.Core.Revit.Points.Forms
{
  internal sealed partial class PointManager : ValidatableForm
  {
    /// <summary>
    /// Collects BasePoint elements of the given category from the active document and returns the
    /// first one that passes filter.IsBasePointCategory. Enumerable.First throws
    /// InvalidOperationException when nothing matches, so callers get an exception rather than
    /// null.
    /// </summary>
    internal static BasePoint FindBasePoint(
      BuiltInCategory category)
    {
      // The filter carries the category, so the same value narrows the collector and is checked
      // again by the predicate.
      PointCategoryFilter filter = new PointCategoryFilter();
      filter.pointCategory = category;
      return Enumerable.First<BasePoint>(
        Enumerable.Cast<BasePoint>(
            new FilteredElementCollector(DocumentProvider.Document).
            OfClass(typeof (BasePoint)).
            OfCategory(filter.pointCategory)), 
            new Func<BasePoint, bool>(filter.IsBasePointCategory));
    }

    /// <summary>
    /// LoadData runs only after ShowConfigurationDialog returns, so the grid is reloaded after the
    /// dialog closes.
    /// </summary>
    private void HandleOkClick(object sender,
      EventArgs e)
    {
      ShowConfigurationDialog();
      LoadData();
    }

    /// <summary>
    /// Uses ordinal string.Equals. When CoordinateSystemData is null, b is null, so only a location
    /// whose Name is also null matches.
    /// </summary>
    private bool MatchesProjectLocation(ProjectLocation location)
    {
      string locationName = location.Name;
      PointCoordinateSystemData coordinateSystemData = CoordinateSystemData;
      string b = coordinateSystemData != null ? coordinateSystemData.ProjectLocationName : null;
      return string.Equals(locationName, b);
    }

    /// <summary>
    /// Unlike CreatePointData, this leaves IsLinkedPoint at whatever PointManagerData sets by
    /// default.
    /// </summary>
    private PointManagerData ToPointData(FamilyInstance instance)
    {
      return new PointManagerData(instance, CoordinateSystem);
    }

    /// <summary>
    /// The link values are copied with ToArray when this is called, but SelectMany and Select are
    /// deferred. Each linked document is searched by GetInstancesFromLink, and each instance is
    /// wrapped by CreatePointData, only when the result is enumerated.
    /// </summary>
    private IEnumerable<PointManagerData> GetLinkedPoints()
    {
      return Enumerable.Select<FamilyInstance, PointManagerData>(
        Enumerable.SelectMany<(RevitLinkInstance, Document), FamilyInstance>(
                   RevitExtensions2.GetLinksByTitle(DocumentProvider.Document).Values.ToArray(), 
                   new Func<(RevitLinkInstance, Document), IEnumerable<FamilyInstance>>(DelegateCache.Instance.GetInstancesFromLink)), 
                   new Func<FamilyInstance, PointManagerData>(this.CreatePointData));
    }

    private PointManagerData CreatePointData(FamilyInstance instance)
    {
      PointManagerData o = new PointManagerData(instance, CoordinateSystem);
      // A nonzero ResourceData integer sets the flag; zero clears it.
      o.IsLinkedPoint = ResourceData.ReadInt32(18664) != 0;
      return o;
    }

    private void AssignOwner(PointManagerData data)
    {
      // Points the row at the form's current CoordinateSystem, replacing whatever it held.
      data.CoordinateSystem = CoordinateSystem;
    }

    private void ApplyCellValue(GridColumn column,
      object value)
    {
      // The updater captures the form, column and value, so the ShouldWriteColumn filter and the
      // WriteCell action share them across every row.
      GridCellUpdater updater = new GridCellUpdater();
      updater.manager = this;
      updater.column = column;
      updater.value = value;
      IEnumerable<(int, PointManagerData)> rows =
        Enumerable.Select<int, (int, PointManagerData)>(
          ControlExtensions.GetRowHandles(GridView),
          new Func<int, (int, PointManagerData)>(CreateRowEntry));
      // Rows are filtered by IsTupleItemVisible first and then by ShouldWriteColumn. Only the
      // pairs that pass both are handed to WriteCell, one at a time.
      SequenceIterators.ForEach<(int, PointManagerData)>(
        Enumerable.Where<(int, PointManagerData)>(
          Enumerable.Where<(int, PointManagerData)>(rows,
            new Func<(int, PointManagerData), bool>(DelegateCache.Instance.IsTupleItemVisible)),
          new Func<(int, PointManagerData), bool>(updater.ShouldWriteColumn)),
        new Action<(int, PointManagerData)>(updater.WriteCell));
    }

    /// <summary>
    /// The direct cast throws InvalidCastException if a grid row holds another type. A null row
    /// stays null in the pair.
    /// </summary>
    private (int, PointManagerData) CreateRowEntry(int rowHandle)
    {
      return new ValueTuple<int, PointManagerData>(rowHandle, (PointManagerData) GridView.GetRow(rowHandle));
    }

    /// <summary>
    /// Returns choices for DescriptionGridColumn only. If no row is focused, a null element is
    /// passed to GetParameterNames.
    /// </summary>
    private Dictionary<GridColumn, IEnumerable<string>> BuildColumnChoices()
    {
      PointManagerData o = (PointManagerData) GridView.GetFocusedRow();
      Element element = o != null ? o.PointElement : null;
      
      string[] strArray = LayoutPointHelper.GetParameterNames(element);
      Dictionary<GridColumn, IEnumerable<string>> dictionary = new Dictionary<GridColumn, IEnumerable<string>>();
      // Names are ordered by the key from ReturnText and then mapped through FormatName. Both
      // steps are deferred until the consumer enumerates the sequence.
      dictionary.Add(DescriptionGridColumn, Enumerable.Select<string, string>(Enumerable.OrderBy<string, string>(strArray, new Func<string, string>(DelegateCache.Instance.ReturnText)), new Func<string, string>(DelegateCache.Instance.FormatName)));
      return dictionary;
    }

    private void ValidateRow(object sender, ValidateRowEventArgs e)
    {
      // Rows that are not PointManagerData get null error text, which the next lines treat as
      // valid.
      PointManagerData b = e.Row as PointManagerData;
      string y = b != null ? GetValidationError(b) : null;
      e.ErrorText = y;
      // A row is valid only when GetValidationError returned null or an empty string.
      e.Valid = string.IsNullOrEmpty(e.ErrorText);
    }

    private void FormatDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      // Only non-null values in IsNestedGridColumn are replaced. The value is unboxed to bool, so
      // a non-bool value there would throw. True and false get texts from two different holders.
      if (e.Value != null &&
        e.Column == IsNestedGridColumn)
        e.DisplayText = (bool) e.Value ?
        SingletonHolder0742.GetText() : 
        SingletonHolder0658.GetText();
    }

    private void ImportPointsClick(object sender,
      DevExpress.XtraBars.ItemClickEventArgs e)
    {
      PointManager pointManager = this;
      string caption = ImportPointsButtonItem.Caption;
      // Maps each ImportColumns key to a resource label paired with the matching grid column
      // caption. There are seven entries, in the order Number, X, Y, Z, Layer, Description and
      // TypeName. Dictionary.Add throws ArgumentException if two of the keys read from
      // ResourceData are equal.
      Dictionary<ImportColumns, (string, string)> importColumns = new Dictionary<ImportColumns, (string, string)>();
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18668), new ValueTuple<string, string>(StringResource.ReadString(97645), 
      NumberGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18672), new ValueTuple<string, string>(StringResource.ReadString(97654), 
      XGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18676), new ValueTuple<string, string>(StringResource.ReadString(97657), 
      YGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18680), new ValueTuple<string, string>(StringResource.ReadString(97660), 
      ZGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18684), new ValueTuple<string, string>(StringResource.ReadString(97663), 
      LayerGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18688), new ValueTuple<string, string>(StringResource.ReadString(97674), 
      DescriptionGridColumn.Caption));
      importColumns.Add((ImportColumns) ResourceData.ReadInt32(18692), new ValueTuple<string, string>(StringResource.ReadString(97697), 
      TypeNameGridColumn.Caption));
      // The button caption is passed along with the mapping and both coordinate values.
      ImportPoints.
        RunImport(pointManager, caption, importColumns, CoordinateSystem, 
         CoordinateSystemData);
    }

    private void OnRefreshClick(object sender,
      DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The boolean result is stored but never read.
      bool refreshed = InstanceHolder04013.Invoke(GridView);
    }

    private void HandleReloadClick(object sender,
      EventArgs e)
    {
      LoadData();
    }

    private bool CanImport()
    {
      // Both arguments are ResourceData integers turned into booleans, where nonzero means true.
      return HasPendingPoints(ResourceData.ReadInt32(18696) != 0, 
                              ResourceData.ReadInt32(18700) != 0);
    }

    private void ApplyPointChange(PointManagerData data)
    {
      // Detached rows are removed from Points. Remove returns false if the row is absent, and that
      // result is ignored.
      if (data.IsDetached)
      {
        bool flag = Points.Remove(data);
      }
      else
      {
        // Attached rows that are not exportable are left unchanged. Exportable ones get a change
        // state taken from ResourceData.
        if (!data.IsExportable)
          return;
        ChangeTrackerGrid.
          SetChangeState(data, (ChangeTrackerState) ResourceData.ReadInt32(18704));
      }
    }

    [Serializable]
    internal sealed partial class DelegateCache
    {
      public static Func<PointManagerData, bool> IsPointValid;
      public static Func<PointManagerData, bool> IsPointActive;
      public static Func<PointManagerData, string> PointLabel;
      public static Func<PointManagerData, bool> IsPointNested;
      public static Action<PointManagerData> PointAction;
      public static Func<PointManagerData, bool> IsPointLocked;
      public static Action<PointManagerData> PointUpdateAction;
      public static Func<PointManagerData, bool> IsPointPinned;
      public static Func<PointManagerData, bool> IsPointShared;
      public static Func<PointManagerData, bool> IsPointSelected;
      public static Func<(RevitLinkInstance, Document), IEnumerable<FamilyInstance>> LinkedPointsSelector;
      public static Func<PointManagerData, bool> IsPointInvalid;
      public static Func<PointManagerData, bool> IsPointReady;
      public static Func<PointManagerData, bool> IsPointOwned;
      public static Func<(int, PointManagerData), bool> IsIndexedEntryValid;
      public static Func<string, string> KeyNormalizer;
      public static Func<string, string> ValueNormalizer;
      public static Func<PointManagerData, FamilyInstance> InstanceSelector;
      public static Func<IEnumerable<PointManagerData>, IEnumerable<Element>> ElementsSelector;
      public static Action<GridColumn> GridColumnAction;
      public static Func<PointManagerData, IEnumerable<ElementId>> PointElementIdsSelector;
      public static Func<PointManagerData, bool> IsMatchingPointPredicate;
      public static Func<PointManagerData[], bool> PointArrayFilter;
      public static Func<PointManagerData, bool> IsPointDeleted;
      public static Func<PointManagerData, bool> IsPointEditable;
      public static Func<PointManagerData, ElementId> PointElementIdSelector;
      public static Func<ElementId, bool> IsElementIdValid;
      public static Func<PointManagerData, int, (PointManagerData, int)> PointIndexSelector;
      public static Predicate<PointManagerData[]> PointArrayPredicate;
      public static Func<PointManagerData, bool> IsPointChecked;
      public static Func<PointRecord, bool> IsRowValid;
      public static Func<PointManagerData, bool> IsPointPlaced;
      public static Predicate<PointManagerData[]> PointArrayMatcher;
      public static Action<PointManagerData> PointCleanupAction;
      public static Func<GridColumn, bool> IsColumnVisible;
      public static Func<GridColumn, int> ColumnIndexSelector;
      public static Func<GridColumn, int, ColumnIndex<GridColumn, int>> ColumnIndexPairSelector;
      public static Func<string, string> ColumnHeaderNormalizer;
      public static EventHandler<XtraMessageShowingArgs> MessageShowingHandler;
      public static Func<PointManagerData, bool> IsPointAvailable;
      public static Action<PointManagerData> PointRefreshAction;
      public static Func<PointManagerData, bool> IsPointLockedPredicate;
      public static Predicate<PointManagerData[]> PointBatchPredicate;
      public static Func<PointManagerData, bool> IsPointExportable;
      /// <summary>
      /// This shared instance is the target of method delegates such as GetInstancesFromLink in
      /// GetLinkedPoints and IsTupleItemVisible in ApplyCellValue.
      /// </summary>
      public static readonly DelegateCache Instance = new DelegateCache();

      internal bool IsEnabledPoint(PointManagerData data)
      {
        // Maps IsEnabled to 1 or 0 and compares it with a stored integer. If the stored value is
        // 1, only enabled rows pass; if it is neither 0 nor 1, every row fails.
        return (data.IsEnabled ? 1 : 0) == ResourceData.ReadInt32(101328);
      }

      internal bool IsLockedState(PointManagerData data)
      {
        // The change state is compared with one stored integer, the 0 or 1 result is compared with
        // a second one, and so the second value decides whether a match or a mismatch returns
        // true.
        return ((int) ChangeTrackerGrid.GetChangeState(data) == ResourceData.ReadInt32(101332) ? 1 : 0) == ResourceData.ReadInt32(101336);
      }

      internal string GetPointName(PointManagerData data)
      {
        return data.Number;
      }

      internal bool IsRemovable(PointManagerData data)
      {
        // Rows with status info or modifications are judged by IsEnabled against a stored integer.
        // All other rows get the same result, taken from another stored integer.
        if (ChangeTrackerGrid.HasStatusInfo(data) || data.IsModified)
          return (data.IsEnabled ? 1 : 0) == ResourceData.ReadInt32(101340);
        return ResourceData.ReadInt32(101344) != 0;
      }

      internal void ResetState(PointManagerData data)
      {
        data.RecalculateTransform();
      }

      internal bool IsCoordinateValid(PointManagerData data)
      {
        // Reads IsValidObject on Point, so Point must be non-null. A row passed through ClearValue
        // would throw NullReferenceException here.
        return data.Point.IsValidObject;
      }

      internal void ClearValue(PointManagerData data)
      {
        data.Point = null;
      }

      internal bool IsHidden(PointManagerData data)
      {
        // True only when the integer value of the change state equals the stored integer.
        return (int) ChangeTrackerGrid.GetChangeState(data) == ResourceData.ReadInt32(101348);
      }

      internal bool IsShared(PointManagerData data)
      {
        // Uses the same two-step comparison as IsLockedState, with its own pair of stored
        // integers.
        return ((int) ChangeTrackerGrid.GetChangeState(data) == ResourceData.ReadInt32(101352) ? 1 : 0) == ResourceData.ReadInt32(101356);
      }

      internal bool IsPinned(PointManagerData data)
      {
        // TryUpdate runs on every call, so this test also attempts the update. Its 0 or 1 result
        // is then compared with a stored integer.
        return (data.TryUpdate() ? 1 : 0) == ResourceData.ReadInt32(101360);
      }

      internal IEnumerable<FamilyInstance> GetInstancesFromLink((RevitLinkInstance, Document) link)
      {
        FamilyInstance[] instances;
        string[] names;
        // Only the Document half of the pair is searched, with a scope read from ResourceData. The
        // names array is filled but discarded, and just the instances are returned.
        LayoutPointHelper.CollectLayoutPoints(link.Item2, (LayoutPointHelper.SearchScope) ResourceData.ReadInt32(101364), out instances, out names);
        return instances;
      }
    }
  }
}
