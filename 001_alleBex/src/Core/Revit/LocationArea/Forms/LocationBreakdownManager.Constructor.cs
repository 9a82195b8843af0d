/*
 * Builds the location breakdown grid from the active document. The constructor loads the data,
 * indexes the document's scope boxes by name for the scope box column and the row checks, and
 * turns each location family instance into a row that shares the settings and one array of the
 * document's sheets. It then binds those rows to the grid and subscribes the bar buttons and the
 * form's Load event.
 */
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationBreakdownManager
    {
        /// <summary>
        /// Lists every location of the active document with its sheet, and connects the bar
        /// buttons to their handlers.
        /// </summary>
        public LocationBreakdownManager()
        {
            // The designer-created controls used below exist only after this call, so it has to
            // come first.
            InitializeComponent();

            Document document = DocumentProvider.ActiveDocument;
            LoadData();

            // The scope boxes by name, for the scope box column and the rows' checks.
            ScopeBoxesLookup = new FilteredElementCollector(document)
                .OfCategory(BuiltInCategory.OST_VolumeOfInterest)
                .WhereElementIsNotElementType()
                .GroupBy(scopeBox => scopeBox.Name)
                .ToDictionary(group => group.Key, group => group.First());
            // Clearing first leaves the combo holding exactly the lookup's names, sorted
            // alphabetically.
            ScopeBoxRepositoryItemComboBox.Items.Clear();
            ScopeBoxRepositoryItemComboBox.Items.AddRange(ScopeBoxesLookup.Keys.OrderBy(name => name).ToArray());

            // The sheets are collected once, and every row gets the same array instead of querying
            // the document itself.
            ViewSheet[] sheets = RevitExtensions2.GetViewSheets(document).ToArray();
            LocationAreas = new BindingList<LocationAreaData>(FamilyLocation.GetFamilyInstances(document)
                .Select(instance => new LocationAreaData(new FamilyLocation(instance), Settings, sheets))
                .ToList());
            // Because the source is a BindingList, rows added to or removed from LocationAreas
            // show in the grid without rebinding.
            LocationBreakdownGridControl.DataSource = LocationAreas;

            ExportDataButton.ItemClick += ExportDataButton_ItemClick;
            AssignLocationButton.ItemClick += AssignLocationButton_ItemClick;
            GenerateSheetsButton.ItemClick += GenerateSheetsButton_ItemClick;
            OpenSheetsButton.ItemClick += OpenSheetsButton_ItemClick;
            CreateViewSheetSetButton.ItemClick += CreateViewSheetSetButton_ItemClick;
            // The Load handler runs when the form is first shown, after this constructor has
            // finished.
            Load += LocationBreakdownManager_Load;
        }
    }
}
