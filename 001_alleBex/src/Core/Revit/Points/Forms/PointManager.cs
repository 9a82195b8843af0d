/*
 * A Revit dialog that collects layout points from the active document, shows them in a grid
 * relative to a configured origin, and writes changed points back inside a transaction. The
 * constructor fixes the search scope before calling LoadData, because loading reads that scope.
 * LoadData reads the coordinate-system configuration, works out the origin and angle to true
 * north, rebuilds the caption, then reloads the points. SaveSettings processes the points that
 * pass the IsRemovable filter under a progress dialog, updates the affected rows and stores the
 * next point number in the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.Errors;
using alleBex.Core.Revit.Management;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Native.Core.Extensions;
using alleBex.Native.Core.Menus;
using alleBex.Native.Revit.Articles;
using alleBex.Native.Revit.Configuration;
using alleBex.Native.Revit.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace alleBex.Core.Revit.Points.Forms
{
  internal sealed partial class PointManager : ValidatableForm
  {
    private PointCoordinateSystemData CoordinateSystemData { get; set; }
    private XYZ SurveyPoint { get; set; }
    private BasePoint ProjectBasePoint { get; }
    private BindingList<PointManagerData> Points { get; set; }
    private Transform CoordinateSystem { get; set; }
    /// <summary>
    /// Points must pass both the IsEnabledPoint and IsLockedState filters; PointNames draws on this
    /// set when checking that new numbers are unique.
    /// </summary>
    private IEnumerable<PointManagerData> PointDataList => Points.Where(DelegateCache.Instance.IsEnabledPoint).Where(DelegateCache.Instance.IsLockedState);
    /// <summary>
    /// EditValue must hold a boxed SearchScope, since a null or other value makes this cast throw.
    /// </summary>
    private LayoutPointHelper.SearchScope OriginKind => (LayoutPointHelper.SearchScope)SelectionScopeBarEditItem.EditValue;

    public PointManager(LayoutPointHelper.SearchScope scope)
    {
      InitializeComponent();
      // The original caption is kept in Tag so LoadData can rebuild the caption from it on every
      // reload instead of adding to text it already changed.
      PointOriginBarStaticItem.Tag = PointOriginBarStaticItem.Caption;
      // This is read before LoadData, whose default branch takes the angle parameter from the
      // project base point.
      ProjectBasePoint = FindBasePoint(BuiltInCategory.OST_ProjectBasePoint);
      ControlExtensions.BindLookUpItems(SelectionScopeLookUpEdit, new Dictionary<LayoutPointHelper.SearchScope, string>
      {
        [LayoutPointHelper.SearchScope.WholeDocument]     = Resources.AllPoints,
        [LayoutPointHelper.SearchScope.ByFamilySymbol] = Resources.SelectedLayer,
        [LayoutPointHelper.SearchScope.ByElementIds]  = Resources.SelectedType
      }, Resources.SelectionScope, null);
      // The scope has to be set before LoadData, because LoadPoints passes OriginKind to
      // CollectLayoutPoints and the provider.
      SelectionScopeBarEditItem.EditValue = scope;
      LoadData();
      // This fallback is read after loading; ResolveNumber uses it whenever it is given a null
      // number.
      DefaultOrLastUsedNumberForPoint = DocumentProvider.ActiveDocument.LoadConfiguration<PointGenerationData>().NextPointNumber;
    }

    private string DefaultOrLastUsedNumberForPoint { get; set; }

    private string ResolveNumber(string number)
    {
      // A null number falls back to the last resolved one, which is checked against the current
      // PointNames. Item1 is stored so the next call starts from it.
      var resolved = LayoutPointHelper.ResolveUniqueName(number ?? DefaultOrLastUsedNumberForPoint, PointNames, true);
      DefaultOrLastUsedNumberForPoint = resolved.Item1;
      return DefaultOrLastUsedNumberForPoint;
    }

    private string[] PointNames => PointDataList.Select(DelegateCache.Instance.GetPointName).ToArray();
    private double AngleToTrueNorth { get; set; }
    public override Boolean IsEnabled => true;
    public override System.Windows.Forms.DialogResult ShowConfigurationDialog() => DocumentProvider.ActiveDocument.ShowConfigurationForm<PointCoordinateSystemData>();
    public override void LoadData()
    {
      CoordinateSystemData = DocumentProvider.ActiveDocument.LoadConfiguration<PointCoordinateSystemData>();
      switch (CoordinateSystemData.Origin)
      {
        case OriginPoint.SurveyPoint:
          // With no matching project location, SurveyPoint becomes XYZ.Zero and the angle becomes
          // 0.
          ProjectLocation pl    = GetActiveProjectLocation();
          Transform       trans = pl?.GetTotalTransform();

          SurveyPoint = trans?.Origin ?? XYZ.Zero;
          AngleToTrueNorth = pl is not null ? pl.GetProjectPosition(XYZ.Zero).Angle : 0;

          if (pl is null)
          {
            // Without a location, HandleOkClick is attached to Shown, so it runs when the form is
            // first displayed.
            Shown += HandleOkClick;
          }

          break;
        default:
          // A missing angle parameter falls through the null-conditional call to 0.
          Double e = ProjectBasePoint
                                     .get_Parameter(BuiltInParameter.BASEPOINT_ANGLETON_PARAM)
                                     ?.AsDouble()
                     ?? 0;

          AngleToTrueNorth = e;

          break;
      }

      // The format gets the untouched caption from Tag plus the origin description. For a
      // survey-point origin, the note and the location name are then appended.
      PointOriginBarStaticItem.Caption = string.Format(Resources.PointOrigin, PointOriginBarStaticItem.Tag, CoordinateSystemData.Origin.Description());
      if (CoordinateSystemData.Origin == OriginPoint.SurveyPoint)
      {
        PointOriginBarStaticItem.Caption += Resources.CoordinateSystemNote + GetActiveProjectLocation()?.Name;
      }

      // LoadPoints hands CoordinateSystem to AdditionalPointsProvider and replaces Points and the
      // grid data source, so the final refresh shows the new list.
      UpdateCoordinatesFromOrigin();
      LoadPoints();
      WriteParameterValues();
      CoordinatesGridControl.RefreshDataSource();
    }
    protected override void SaveSettings()
    {
      var context = new PointProcessingContext { Owner = this };
      context.pointsToProcess = Points.Where(DelegateCache.Instance.IsRemovable).ToArray();
      if (context.pointsToProcess.IsEmpty())
      {
        return;
      }

      // Each selected point has its state reset before the transaction runs.
      context.pointsToProcess.ForEach(DelegateCache.Instance.ResetState);
      var runner = new PointTransactionRunner { ProcessingContext = context };
      // The transaction is named after the form text, and the finally block disposes it even if
      // the progress run throws.
      runner.transaction = new Transaction(DocumentProvider.ActiveDocument, Text);
      try
      {
        // The progress range equals the number of selected points. Values are cleared only when
        // the dialog reports Finished.
        if (new ProgressTrackerDialog()
          .SetOwner(this)
          .SetCancelButtonVisible(false)
          .SetTitle(Resources.SavePointsTitle)
          .SetInfo(Resources.SavePointsInfo)
          .SetProgressValue(runner.ProcessingContext.pointsToProcess.Length)
          .Run(runner.RunWithProgress) == ProgressDialogState.Finished)
        {
          Points.Where(DelegateCache.Instance.IsCoordinateValid).ToArray().ForEach(DelegateCache.Instance.ClearValue);
        }
      }
      finally
      {
        runner.transaction?.Dispose();
      }

      // These owner updates run whatever state the dialog returned; ToArray takes a snapshot of
      // the filtered rows before ForEach runs.
      Points.Where(DelegateCache.Instance.IsHidden).ToArray().ForEach(context.UpdatePointInOwner);
      Points.Where(DelegateCache.Instance.IsShared).Where(DelegateCache.Instance.IsPinned).ToArray().ForEach(context.RefreshPointInOwner);
      PointGenerationData data = DocumentProvider.ActiveDocument.LoadConfiguration<PointGenerationData>();
      // Passing null resolves a unique number starting from the last used one, so the next session
      // continues from there.
      data.NextPointNumber = ResolveNumber(null);
      DocumentProvider.ActiveDocument.StoreInDocument(data);
      CoordinatesGridControl.RefreshDataSource();
    }
    private Boolean CanEditPoints
    {
      get
      {
        // The ByElementIds scope never allows editing; every other scope follows
        // IncludeLinkedPoints.
        if (OriginKind != LayoutPointHelper.SearchScope.ByElementIds)
        {
          return CoordinateSystemData.IncludeLinkedPoints;
        }

        return false;
      }
    }
    /// <summary>
    /// Returns the first location that MatchesProjectLocation accepts, or null.
    /// </summary>
    private ProjectLocation GetActiveProjectLocation() => DocumentProvider.ActiveDocument.ProjectLocations.Cast<ProjectLocation>().FirstOrDefault(MatchesProjectLocation);
    private void LoadPoints()
    {
      LayoutPointHelper.CollectLayoutPoints(DocumentProvider.ActiveDocument, OriginKind, out FamilyInstance[] pointsArray, out String[] errorsArray);
      IEnumerable<PointManagerData> familyInstanceProcessedPoints = pointsArray.Select(ToPointData);
      IEnumerable<PointManagerData> processPointsResult = AdditionalPointsProvider?.Invoke(DocumentProvider.ActiveDocument, CoordinateSystem, OriginKind);
      // A missing provider or a null result both become an empty sequence.
      processPointsResult ??= Array.Empty<PointManagerData>();
      IEnumerable<PointManagerData> linkedPoints = CoordinateSystemData.IncludeLinkedPoints ? GetLinkedPoints() : Array.Empty<PointManagerData>();

      // Rows are ordered as family instances, then provider points, then linked points.
      Points = new BindingList<PointManagerData>(familyInstanceProcessedPoints.Concat(processPointsResult).Concat(linkedPoints).ToList());
      using IEnumerator<PointManagerData> pointsEnumerator = Points.GetEnumerator();

      while (pointsEnumerator.MoveNext())
      {
        // A separate context per point lets the GetLabel validator refer to that point and this
        // manager.
        var pointContext = new PointContext { manager = this, point = pointsEnumerator.Current };

        // Read-only points get no validator.
        if (!pointContext.point.IsReadOnly)
        {
          pointContext.point.Validators.Add(pointContext.GetLabel);
          ChangeTrackerGrid.IsTrackerValid(pointContext.point);
        }

        // Every freshly loaded row starts as NoChange, so only later edits count as changes.
        ChangeTrackerGrid.SetChangeState(pointContext.point, ChangeTrackerState.NoChange);
      }

      // The grid is rebound to the new list on every load.
      CoordinatesGridControl.DataSource = Points;
    }
  }
}
