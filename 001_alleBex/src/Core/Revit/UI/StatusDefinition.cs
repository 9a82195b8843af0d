/*
 * Stores named DevExpress grid layouts and defines a named, colored status item. A GridStateList
 * holds saved GridState entries plus the id of its default entry. Each GridState keeps a layout as
 * encoded XML along with three view options. ApplyToView copies a view's layout and options into
 * the state, and CaptureFromView writes them back onto a view. StatusDefinition checks that its
 * name is filled in through a ChangeTracker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI
{
    // The namespace alleBex.Core.Revit.Resources would otherwise hide the add-in's Resources.
    using Resources = alleBex.Properties.Resources;

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GridStateList
    {
        /// <summary>
        /// Starts empty rather than null, so GetDefaultState can query it without a null check.
        /// </summary>
        public GridState[] States { get; set; } = Array.Empty<GridState>();

        public string DefaultStateId { get; set; }
        public string GridPath { get; set; }

        /// <summary>
        /// Returns null when no state's Id equals DefaultStateId, including when DefaultStateId is
        /// null and each Id still holds its generated GUID.
        /// </summary>
        internal GridState GetDefaultState() => States.FirstOrDefault(s => s.Id == DefaultStateId);
    }
    
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GridState
    {
        /// <summary>
        /// Each new state gets a fresh GUID string, which GetDefaultState matches against
        /// DefaultStateId.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        public string Xml { get; set; }
        public bool ShowGroupedColumns { get; set; } = false;
        public bool AutoFitColumns { get; set; } = false;
        public bool EnableGridSum { get; set; } = false;
        
        public bool IsCurrent { get; set; }
        
        internal bool ApplyToView(GridView gridView)
        {
            // Cleared first so that if the attempts fail before the assignment below, Xml stays
            // empty instead of keeping an older layout.
            Xml = "";
            // 1. Save current grid settings into XML.
            using var xmlStream = new MemoryStream();
            
            // Despite the method name, this reads from the view. The layout is saved to the
            // stream, turned into Unicode text, encoded and stored with the three options. The
            // method returns whatever TryExecute reports.
            return RetryHelper.TryExecute(() =>
            {
                gridView.SaveLayoutToStream(xmlStream);
                Xml = Encoding.Unicode.GetString(xmlStream.ToArray()).EncodeText();
                ShowGroupedColumns = gridView.OptionsView.ShowGroupedColumns;
                AutoFitColumns = gridView.OptionsView.ColumnAutoWidth;
                EnableGridSum = gridView.OptionsView.ShowFooter;
            }, null, null, ResourceData.ReadInt32(28560), ResourceData.ReadInt32(28564));
        }
        
        internal bool CaptureFromView(GridView gridView)
        {
            // 1. Load grid settings from XML
            string xml = Xml.DecodeBase64(ResourceData.ReadInt32(28568) != 0);
            // Unicode bytes match the Encoding.Unicode decoding used when the layout was saved.
            using var xmlStream = new MemoryStream(Encoding.Unicode.GetBytes(xml));

            // The view options below are set only when the layout restore succeeds.
            if (RetryHelper.TryExecute(() => gridView.RestoreLayoutFromStream(xmlStream), null, null, ResourceData.ReadInt32(28572), ResourceData.ReadInt32(28576)))
            {
                // 2. Apply Settings
                gridView.OptionsView.ShowGroupedColumns = ShowGroupedColumns;
                gridView.OptionsView.ColumnAutoWidth = AutoFitColumns;
                gridView.OptionsView.ShowFooter = EnableGridSum;
                // Group footers follow the sum flag: they are always visible when sums are on, and
                // otherwise shown only for expanded groups.
                gridView.OptionsView.GroupFooterShowMode = EnableGridSum 
                    ? GroupFooterShowMode.VisibleAlways 
                    : GroupFooterShowMode.VisibleIfExpanded;
                // The result in both branches comes from ResourceData values rather than literals.
                return ResourceData.ReadInt32(28588) != 0;
            }

            return ResourceData.ReadInt32(28592) != 0;
        }
    }
    
    /// <summary>
    /// Status with a name and a color.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class StatusDefinition : ItemBase, IStatusProvider
    {
        /// <summary>
        /// The tracker is created here with GetValidationError as its validation callback. The
        /// field is marked NonSerialized, so it is not stored with the item.
        /// </summary>
        public StatusDefinition() => _statusInfo = new ChangeTracker(false, GetValidationError);
        
        [NonSerialized] private readonly ChangeTracker _statusInfo;
        public override string Name { get; set; }
        /// <summary>
        /// This is the XML-serialized form of Color in HTML notation, used because Color itself is
        /// XmlIgnore. Setting it parses the text back into Color.
        /// </summary>
        public string ColorValue { get => ColorTranslator.ToHtml(Color); set => Color = ColorTranslator.FromHtml(value); }
        [XmlIgnore] public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Empty;
        public ChangeTracker StatusInfo => _statusInfo;


        /// <summary>
        /// When Name is null or empty, this returns a required-field message naming the Name
        /// column's caption. Otherwise it returns null, meaning the item is valid.
        /// </summary>
        protected virtual string GetValidationError() =>
            Name.IsNullOrEmpty()
                ? string.Format(Resources.RequiredFieldFormat, GridColumnHelpers.ResolveColumnCaption(this, x => x.Name))
                : null;
    }
}
