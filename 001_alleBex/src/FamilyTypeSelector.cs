using Talnelia.Autodesk.Revit;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using BuiltInCategory = Autodesk.Revit.DB.BuiltInCategory;

namespace alleBex
{
    /// <summary>
    /// Control which configures a column in a grid to allow the user to select a loaded or an external family and its type.
    /// </summary>
    internal sealed class FamilyTypeSelector : Component, ISupportInitialize
    {
        /// <summary>
        /// Object which caches the type names of families currently loaded into the project.
        /// The key is the name of the family.
        /// </summary>
        private Dictionary<string, TypeNameList> LoadedFamilyTypeNameCache { get; set; }

        /// <summary>
        /// Object which caches the results of looking up family type names in an external .rfa file.
        /// The key is the full path of the family file; the value is null when no type names could be found.
        /// </summary>
        private Dictionary<string, TypeNameList> ExternalFamilyTypeNameCache { get; set; }

        /// <summary>
        /// Lazily collects all families loaded into the project.
        /// </summary>
        private Lazy<IReadOnlyDictionary<string, object>> LazyLoadedFamilies { get; } = new Lazy<IReadOnlyDictionary<string, object>>(() => SequenceIterators.DistinctBy(RevitExtensions2.GetFamilies(DocumentProvider.Document), x => x.Name).ToDictionary(x => x.Name, x => (object)x));

        /// <summary>
        /// A lazy loaded dictionary representing all families loaded into the project.
        /// The 'Key' will be the <see cref="Family"/> name and the 'Value' will be the <see cref="Family"/>.
        /// </summary>
        private IReadOnlyDictionary<string, object> LoadedFamiliesAndTypes => LazyLoadedFamilies.Value;

        #region DesignerProperties

        /// <summary>
        /// The <see cref="GridView"/> which the <see cref="FamilyNameColumn"/>, <see cref="FamilyFilePathColumn"/>, and <see cref="FamilyTypeColumn"/> belongs to.
        /// </summary>
        private GridView GridView { get; set; }

        /// <summary>
        /// The grid column which the user can enter a value for a family.
        /// At a minimum, this or <see cref="FamilyFilePathColumn"/> must be provided.
        /// </summary>
        [Description("Column where the user can enter the name of the family.\nAt a minimum, this or 'FamilyFilePathColumn' must be provided.")]
        [Browsable(true)]
        public GridColumn FamilyNameColumn { get; set; }

        /// <summary>
        /// When provided, this is the column which represents the path to a family file.
        /// The type names for this family will be retrieved from this value if we were unable to find the family already loaded into the document.
        /// </summary>
        [Description("Column where the user can enter the path to the family file.\nValues from this column will be used to get the family's types if it is not in the current document.\nAt a minimum, this or 'FamilyNameColumn' must be provided.")]
        [Browsable(true)]
        public GridColumn FamilyFilePathColumn { get; set; }

        /// <summary>
        /// When provided, this controls the browse button which will open a file dialog when selected.
        /// </summary>
        [Description("When provided, binds events which allows the user to browse for RFA files and automatically sets the 'FamilyNameColumn' based on the selection.\nIt is expected this is the editor for 'FamilyFilePathColumn'.")]
        [Browsable(true)]
        public RepositoryItemButtonEdit FamilyFilePathBrowseButton { get; set; }

        /// <summary>
        /// [Required] This is the column that contains the type names based on the current family.
        /// </summary>
        [Description("[Required] Column where family type names are stored.")]
        [Browsable(true)]
        public GridColumn FamilyTypeColumn { get; set; }

        /// <summary>
        /// [Required] This is the bindable control which the values will be passed into when the type names are being populated.
        /// </summary>
        [Browsable(true)]
        [Description("[Required] Control that will be populated with family type names.\nIt is expected this is the editor for 'FamilyTypeColumn'.")]
        public RepositoryItemComboBox FamilyTypeComboBox { get; set; }

        /// <summary>
        /// When provided, this will be the first selection in the combo box and the value used when there is not exactly one type to select.
        /// </summary>
        [Description("When provided, this appears as the first selection within options of family type selections.")]
        [Localizable(true)]
        [Browsable(true)]
        [DefaultValue(null)]
        public string DefaultEntryText { get; set; }

        /// <summary>
        /// The kinds of category the offered families come from; null offers families of every kind.
        /// </summary>
        [Browsable(false)]
        public CategoryType[] SourceTypes { get; set; }

        /// <summary>
        /// The kind of category of annotation (tag) families.
        /// </summary>
        internal static CategoryType[] AnnotationSourceTypes => new[] { CategoryType.Annotation };

        #endregion

        public FamilyTypeSelector()
        {
            Initalize();
        }

        public FamilyTypeSelector(IContainer container)
        {
            container.Add(this);
            Initalize();
        }

        /// <summary>
        /// Starts with empty caches for the family type names.
        /// </summary>
        private void RepopulateFamilyTypes()
        {
            LoadedFamilyTypeNameCache = new Dictionary<string, TypeNameList>();
            ExternalFamilyTypeNameCache = new Dictionary<string, TypeNameList>();
        }

        /// <summary>
        /// When the browse button is pressed within the grid, have the user select a .rfa file which becomes the value of the edited cell.
        /// </summary>
        private void BrowseButtonPressedEvent(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit button = (ButtonEdit)sender;
            using (XtraOpenFileDialog dialog = ControlExtensions.CreateOpenFileDialog(FamilyFilePathColumn.Caption, button.EditValue as string))
            {
                if (dialog.ShowDialog(GridView.GridControl.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // Only a real change is written, so choosing the same file again does not
                    // raise the cell-change chain.
                    if (button.EditValue as string != dialog.FileName)
                    {
                        button.EditValue = dialog.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// When the value of the cell changes within the grid, keep the family name, path and type columns in step.
        /// </summary>
        private void CellValueChangedEvent(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == FamilyFilePathColumn)
            {
                string path = GridView.GetRowCellValue(e.RowHandle, FamilyFilePathColumn) as string;
                // The name is the file name without extension, e.g. "C:\\Fam\\Door.rfa" gives
                // "Door". Setting it raises this handler again for the name column, which
                // refreshes the type list.
                ControlExtensions.SetCellValueIfChanged(GridView, e.RowHandle, FamilyNameColumn, StringExtensions.IsNullOrEmpty(path) ? "" : Path.GetFileNameWithoutExtension(path));
                return;
            }
            if (e.Column == FamilyNameColumn)
            {
                // The family changed, so the type cell is refilled and overwritten; passing true
                // lets a single-type family be picked without user input.
                SetTypeValues(new CustomRowCellEditEventArgs(e.RowHandle, FamilyTypeColumn, null), true);

                //If the family is loaded into the project, the path column takes its file name.
                string val = GridView.GetRowCellValue(e.RowHandle, FamilyNameColumn) as string;
                if (val != null && TryGetFamily(val, out Family family))
                {
                    string familyName = RevitExtensions2.GetFamilyName(family);
                    if (familyName != null && !StringExtensions.IsNullOrEmpty(familyName))
                    {
                        ControlExtensions.SetCellValueIfChanged(GridView, e.RowHandle, FamilyFilePathColumn, familyName + ".rfa");
                    }
                }
            }
        }

        /// <summary>
        /// Attempt to get a family loaded into the current document by its <paramref name="familyName"/>.
        /// </summary>
        internal bool TryGetFamily(string familyName, out Family family)
        {
            family = null;
            // LoadedFamiliesAndTypes is built once on first use, so families loaded into the model
            // later are not found by this control. A null name makes TryGetValue throw.
            if (LoadedFamiliesAndTypes.TryGetValue(familyName, out object loadedFamily))
            {
                family = loadedFamily as Family;
            }
            return family != null;
        }

        /// <summary>
        /// Attempt to get the category of a family whose type names have already been looked up.
        /// </summary>
        internal bool TryGetCategory(string familyName, string familyPath, out BuiltInCategory builtInCategory)
        {
            builtInCategory = BuiltInCategory.INVALID;
            // Looks in the loaded-family cache first, then the external cache; a cached null for a
            // failed file leaves the category INVALID. Null arguments become empty keys because
            // Dictionary rejects null keys.
            if ((LoadedFamilyTypeNameCache.TryGetValue(familyName ?? "", out TypeNameList typeNameList) || ExternalFamilyTypeNameCache.TryGetValue(familyPath ?? "", out typeNameList)) && typeNameList != null)
            {
                builtInCategory = typeNameList.Category;
            }
            // INVALID doubles as the not-found marker, so a family whose category resolves to
            // INVALID is reported as not found.
            return builtInCategory != BuiltInCategory.INVALID;
        }

        private void CustomRowCellEditEvent(object sender, CustomRowCellEditEventArgs e)
        {
            SetTypeValues(e, false);
        }

        /// <summary>
        /// When the <see cref="FamilyTypeColumn"/> is edited, fill the <see cref="FamilyTypeComboBox"/> with the type names of the row's family.
        /// The family is looked up by its name in the project first, then by its file path.
        /// </summary>
        private void SetTypeValues(CustomRowCellEditEventArgs e, bool setCellValue)
        {
            if (e.Column != FamilyTypeColumn)
            {
                return;
            }
            // The combo box is shared by every row, so it is cleared first; otherwise a row whose
            // family cannot be found would show the previous row's type names.
            SetTypeNames(Array.Empty<string>());

            if (FamilyNameColumn != null)
            {
                string familyName = GridView.GetRowCellValue(e.RowHandle, FamilyNameColumn) as string;
                if (familyName != null && !StringExtensions.IsNullOrEmpty(familyName))
                {
                    // Families in the open model win over a file path, so a loaded family's types
                    // are shown even when the path column points at a different file.
                    if (LoadedFamilyTypeNameCache.TryGetValue(familyName, out TypeNameList typeNameList))
                    {
                        SetTypeNames(typeNameList.TypeNames);
                        return;
                    }
                    // Families not in the open model fall through to the path lookup below.
                    if (LoadedFamiliesAndTypes.TryGetValue(familyName, out object family))
                    {
                        typeNameList = new TypeNameList(family as Family);
                        LoadedFamilyTypeNameCache[familyName] = typeNameList;
                        SetTypeNames(typeNameList.TypeNames);
                        return;
                    }
                }
            }

            if (FamilyFilePathColumn != null)
            {
                string familyPath = GridView.GetRowCellValue(e.RowHandle, FamilyFilePathColumn) as string;
                if (familyPath != null && !StringExtensions.IsNullOrEmpty(familyPath))
                {
                    // The cache is keyed by the absolute path, so relative and absolute spellings
                    // of the same file share one entry.
                    familyPath = DocumentProvider.GetAbsolutePath(familyPath);
                    if (ExternalFamilyTypeNameCache.TryGetValue(familyPath, out TypeNameList typeNameList))
                    {
                        // A null entry records an earlier failed lookup; the combo box keeps the
                        // empty list set above.
                        if (typeNameList != null)
                        {
                            SetTypeNames(typeNameList.TypeNames);
                        }
                        return;
                    }
                    // A missing file is cached as null so later edits of the same path return at
                    // once without touching the disk again; the entry stays until the caches are
                    // rebuilt.
                    if (!File.Exists(familyPath))
                    {
                        ExternalFamilyTypeNameCache[familyPath] = null;
                        SetTypeNames(Array.Empty<string>());
                        return;
                    }

                    //Prefer the type catalog beside the family file.
                    string typeCatalogPath = Path.ChangeExtension(familyPath, StringResource.ReadString(141716));
                    if (File.Exists(typeCatalogPath))
                    {
                        string[] catalogTypeNames = null;
                        // Each catalog line after the first is cut at its first comma, so the type
                        // name is the first field; the header line is skipped. A line with no
                        // comma makes IndexOf return -1 and Substring throw, which leaves
                        // catalogTypeNames null and falls through to the embedded description.
                        RetryHelper.TryExecute(() => catalogTypeNames = File.ReadAllLines(typeCatalogPath).Skip(1).Select(x => x.Substring(0, x.IndexOf(','))).ToArray(), null, null, ResourceData.ReadInt32(27960), ResourceData.ReadInt32(27964));
                        // A null result means the read never succeeded within the retries; the
                        // file's embedded description is tried next instead of caching a failure.
                        if (catalogTypeNames != null)
                        {
                            // Catalog results carry no category, so TryGetCategory returns false
                            // for families whose names came from a catalog.
                            ExternalFamilyTypeNameCache[familyPath] = new TypeNameList(catalogTypeNames);
                            SetTypeNames(catalogTypeNames);
                            return;
                        }
                    }

                    // A null PartAtom means the file yielded no embedded description; this is
                    // cached as null like a missing file.
                    PartAtom partAtom = PartAtom.FromFamilyFile(familyPath, ResourceData.ReadInt32(27968) != 0);
                    if (partAtom == null)
                    {
                        ExternalFamilyTypeNameCache[familyPath] = null;
                        SetTypeNames(Array.Empty<string>());
                        return;
                    }
                    typeNameList = new TypeNameList(partAtom);
                    ExternalFamilyTypeNameCache[familyPath] = typeNameList;
                    SetTypeNames(typeNameList.TypeNames);
                    return;
                }
            }
            SetTypeNames(Array.Empty<string>());

            void SetTypeNames(string[] typeNames)
            {
                FamilyTypeComboBox.Items.Clear();
                ComboBoxItemCollection items = FamilyTypeComboBox.Items;
                // Names are sorted, then DefaultEntryText goes first; when DefaultEntryText is
                // null it is dropped by WhereNotNull rather than added as an empty item.
                object[] values = EnumerableExtensions.WhereNotNull(EnumerableExtensions.PrependItem(typeNames.OrderBy(x => x), DefaultEntryText)).ToArray();
                items.AddRange(values);
                e.RepositoryItem = FamilyTypeComboBox;
                if (setCellValue)
                {
                    // Exactly one type selects it automatically; zero or several fall back to
                    // DefaultEntryText, which may be null and so clears the cell.
                    string value = typeNames == null || typeNames.Length != 1 ? DefaultEntryText : typeNames.First();
                    ControlExtensions.SetCellValueIfChanged(GridView, e.RowHandle, e.Column, value);
                }
            }
        }

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (FamilyTypeColumn is null && FamilyNameColumn is null)
            {
                return;
            }
            // The view is taken from FamilyTypeColumn when set, else from FamilyNameColumn; both
            // must belong to a GridView, or the cast gives null and the next line throws.
            GridView = (FamilyTypeColumn ?? FamilyNameColumn).View as GridView;
            GridView.CustomRowCellEdit += CustomRowCellEditEvent;

            //Attach additional events for the family browser.
            if (!(FamilyFilePathColumn is null))
            {
                if (!(FamilyFilePathBrowseButton is null))
                {
                    FamilyFilePathBrowseButton.ButtonPressed += BrowseButtonPressedEvent;
                    // The cell-change handler is attached only when both the path column and its
                    // browse button are provided, so without a browse button the name and path
                    // columns are not kept in step.
                    GridView.CellValueChanged += CellValueChangedEvent;
                }
            }
            // The caches are created only at run time; in the designer they stay null, and the
            // lookup methods above would throw if called there.
            if (GridView?.GridControl.IsDesignMode == false)
            {
                RepopulateFamilyTypes();
            }
        }

        #endregion

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void Initalize()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// The type names of a family and the category it belongs to.
        /// </summary>
        private sealed class TypeNameList
        {
            internal TypeNameList(PartAtom partAtom)
            {
                TypeNames = partAtom.Family.Types.Select(x => x.Name).ToArray();
                // The category term comes from the first category entry whose scheme matches; it
                // is mapped only when the open model's settings know that category name, else
                // INVALID.
                string categoryName = partAtom.CategoryValues.FirstOrDefault(x => StringExtensions.EqualsIgnoreCase(x.Scheme, StringResource.ReadString(387559)))?.Value;
                Category = categoryName != null && DocumentProvider.Document.Settings.Categories.Contains(categoryName)
                    ? RevitExtensions2.GetBuiltInCategory(DocumentProvider.Document.Settings.Categories.get_Item(categoryName))
                    : BuiltInCategory.INVALID;
            }

            internal TypeNameList(string[] typeNames)
            {
                TypeNames = typeNames;
                Category = BuiltInCategory.INVALID;
            }

            internal TypeNameList(Family family)
            {
                Element[] familySymbols = RevitExtensions2.ToElements(family.GetFamilySymbolIds(), family.Document).ToArray();
                // The category comes from the first type, so a family with no types throws here.
                Category = RevitExtensions2.GetBuiltInCategory(familySymbols[0]);
                TypeNames = familySymbols.Select(x => x.Name).ToArray();
            }

            internal string[] TypeNames { get; }

            internal BuiltInCategory Category { get; }
        }
    }
}
