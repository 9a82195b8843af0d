/*
 * Edits two export options, a status chosen from a list and whether dynamic holes are included,
 * and carries them in and out through an XML-serializable data object. LoadRememberedData must run
 * once the control sits inside a ValidatableForm. It registers the combo's visibility with that
 * form, fills the combo with the given names and restores the saved values. GetRememberedData
 * builds a new data object from the current combo text and check state.
 */
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.UI
{
    internal sealed partial class MajExportOptionsUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        public MajExportOptionsUserControl()
        {
            InitializeComponent();
        }

        public void LoadRememberedData(MajExportRememberedData rememberedData,
            string[] statusNames)
        {
            ValidatableForm? form =
                ComponentHelper.FindContainingValidatableForm(this) as ValidatableForm;
            // Without a containing ValidatableForm the visibility registration cannot happen, so
            // loading fails with InvalidOperationException.
            if (form is null)

                throw new InvalidOperationException();

            form.RegisterVisibility(StatusComboBoxEdit,
                                        StatusLabelControl);
            StatusComboBoxEdit     .Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
            StatusComboBoxEdit     .Properties.Items.AddRange           (statusNames);

            // The saved status is selected only when StringExtensions.StartsWithAny accepts it
            // against the names; otherwise the combo keeps its current selection.
            if(StringExtensions.StartsWithAny(rememberedData.StatusName, statusNames))
                StatusComboBoxEdit .            SelectedItem    = rememberedData.StatusName            ;
            IncludeDynamicHolesCheckEdit.Checked            = rememberedData.IncludeDynamicHoles    ;
        }

        public MajExportRememberedData GetRememberedData()
        {
            var data =
                new MajExportRememberedData();

            data.StatusName         =   StatusComboBoxEdit       .Text                             ;
            data.IncludeDynamicHoles=   IncludeDynamicHolesCheckEdit               .Checked        ;

            return data;
        }

        #region ComponentDesigner
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // ComponentDesigner
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class MajExportRememberedData
    {
        public MajExportRememberedData () {}

        /// <summary>
        /// XmlSerializer puts XML elements that match no property here and writes them back out on
        /// serialization, so they survive a load and save.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to true, so a new object, or XML without this element, leaves the check box
        /// checked.
        /// </summary>
        public bool                       IncludeDynamicHoles   { get; set; } = true;
        public string?                    StatusName            { get; set; }
    }
}
