/*
 * Wraps one location family instance as an editable row. The constructor copies the instance's
 * values into properties, reads a stored selection filter, fills in a missing scope box and picks
 * a matching sheet. Edits stay on this object until SaveChanges writes them back to the location,
 * the stored filter value and the parameter cache, then resets the row's change state. TrackStatus
 * is handed to the ChangeTracker as its status callback.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using System;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationAreaData : IStatusProvider, IElementCache<FamilyInstance>, IStatusReporter, ISheetInfo
    {
        public LocationAreaData()
        {
        }

        public LocationAreaData(FamilyLocation locationData, LocationConfigurationData configData, ViewSheet[] sheets) : this()
        {
            // StatusInfo must exist before the scope-box fallback below, which may set its State
            // to Modified.
            StatusInfo = new ChangeTracker(ResourceData.ReadInt32(9616) != 0, () => TrackStatus());

            LocationData = locationData;
            LocationName = LocationData.Name;
            // LocationId takes the Comments value, which the layout branch later compares with a
            // sheet parameter.
            LocationId = LocationData.Comments;
            Type = LocationData.Type;
            LocationStatus = LocationData.Label;
            Layout = LocationData.Layout;
            ScopeBoxName = LocationData.ScopeBox;
            Area = LocationData.AreaCalc;

            // SelectionFilterData is set only when a stored value is found; otherwise it stays
            // null and ActiveSelectionFilter returns default.
            if (StorageHelpers.TryGetElementValue(LocationData.Instance, FamilyLocation.GetSchema(), StringResource.ReadString(51630), out string value))
            {
                SelectionFilterData = value;
            }

            // An empty scope box becomes the unassigned placeholder. With auto-assign on, the
            // nearest location's name replaces it and the row is marked Modified so that name gets
            // saved. A null or nameless nearest location leaves the placeholder.
            if (string.IsNullOrEmpty(ScopeBoxName))
            {
                ScopeBoxName = FamilyLocation.UnassignedScopeBox;

                if (configData != null && configData.AutoAssignScopeBoxes)
                {
                    var nearestLocation = locationData.FindNearestLocation();
                    var nearestName = nearestLocation?.Name;

                    if (!string.IsNullOrEmpty(nearestName))
                    {
                        ScopeBoxName = nearestName;
                        StatusInfo.State = ChangeTrackerState.Modified;
                    }
                }
            }

            // When both branches fail, or sheets is null, or nothing matches, ViewSheet stays
            // null. With SheetsUsedParameters, the first sheet passing StartsWithOrdinal against
            // the configured number wins. Otherwise only layout rows look for a sheet whose
            // instance parameter equals Comments.
            if (configData != null && configData.SheetsUsedParameters)
            {
                var sheetNum = configData.GetSheetNumber(LocationData.Instance);
                ViewSheet = sheets?.FirstOrDefault(b => StringExtensions.StartsWithOrdinal(b.SheetNumber, sheetNum));
            }
            else if (Layout)
            {
                ViewSheet = sheets?.FirstOrDefault(b => RevitExtensions2.GetParameterValueOrDefault<string>(b, StringResource.ReadString(51492), null, ParameterScope.Instance) == locationData.Comments);
            }

            this.Parent<LocationAreaData>();

            // The located-elements query is passed as a delegate rather than run here. The last
            // argument is true only when the instance's type element has at least one parameter.
            ParameterCache = new LazyElementParameters(
                LocationData.Instance,
                () => LocationData.GetLocatedElements(RevitExtensions2.FindView3D(DocumentProvider.Document, null, ResourceData.ReadInt32(100004) != 0), ResourceData.ReadInt32(100008) != 0, null),
                LocationData.Instance.GetTypeId().ToElement(LocationData.Instance.Document).Parameters.Size > 0);
        }

        #region IElement

        FamilyInstance IElementCache<FamilyInstance>.Element => LocationData.Instance;
        public ParametricElement ParameterCache { get; }

        #endregion

        #region LocationModel

        public FamilyLocation LocationData { get; }
        public double Area { get; }

        public string LocationName { get; }

        public string LocationId { get; }

        #endregion

        #region event parameters

        public string Type { get; set; }

        public bool Layout { get; set; }

        public string LocationStatus { get; set; }

        string IStatusReporter.Status
        {
            get => LocationStatus;
            set => LocationStatus = value;
        }

        public string ScopeBoxName { get; set; }

        public SelectionFilter.SelectionFilter ActiveSelectionFilter
        {
            // A null or empty string reads as default. Assigning default clears the string to
            // null; any other filter is stored as its XML.
            get => string.IsNullOrEmpty(SelectionFilterData) ? default : SelectionFilter.SelectionFilter.FromString(SelectionFilterData);
            set => SelectionFilterData = value != default ? value.ToXML() : default;
        }

        public string SelectionFilterData { get; set; }

        public string TitleBlock { get; set; }

        public string TitleBlockType { get; set; }

        public ViewSheet ViewSheet { get; set; }

        #endregion

        /// <summary>
        /// Writes each editable property back to the location, then the filter string and the
        /// parameter cache. The change state is reset only if every write succeeds. Any exception
        /// instead leaves the state as it is and shows the exception message as the row's pending
        /// action text.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                LocationData.Name = LocationName;
                LocationData.Type = Type;
                LocationData.Label = LocationStatus;
                LocationData.Layout = Layout;
                LocationData.ScopeBox = ScopeBoxName;

                StorageHelpers.TrySetElementValue(LocationData.Instance, FamilyLocation.GetSchema(), StringResource.ReadString(51630), SelectionFilterData);

                ParameterCache.CommitChanges();
                ChangeTrackerGrid.SetChangeState(this, ChangeTrackerState.NoChange);
            }
            catch (Exception e)
            {
                ChangeTrackerGrid.SetPendingActionText(this, e.Message);
            }
        }

        public ChangeTracker StatusInfo { get; }

        /// <summary>
        /// Returns null when the scope box is the placeholder or is among GetScopeBoxNames.
        /// Otherwise returns the not-found message followed by the ScopeBoxName column caption.
        /// </summary>
        string TrackStatus()
        {
            if (!string.Equals(ScopeBoxName, FamilyLocation.UnassignedScopeBox))
            {
                if (!FamilyLocation.GetScopeBoxNames().Contains(ScopeBoxName))
                {
                    var alert = LocationAreaMessages.ScopeBoxNotFound;

                    return alert + GridColumnHelpers.ResolveColumnCaption(this, (LocationAreaData l) => l.ScopeBoxName);
                }
            }

            return default;
        }
    }
}
