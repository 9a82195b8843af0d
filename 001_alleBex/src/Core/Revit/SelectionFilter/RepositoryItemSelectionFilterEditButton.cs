using System;
using System.ComponentModel;
using System.IO;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The repository item of the selection filter button edit: it holds what the filter designer
    /// is opened with and shows the chosen filter by its display name.
    /// </summary>
    internal sealed class RepositoryItemSelectionFilterEditButton : RepositoryItemButtonEdit
    {
        internal const string RegisteredEditName = "SelectionFilterButtonEdit";

        static RepositoryItemSelectionFilterEditButton()
        {
            Register();
        }

        /// <summary>
        /// Touching the type runs the static constructor, which registers the editor once.
        /// </summary>
        internal static void Initialize()
        {
        }

        internal static void Register()
        {
            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(
                new DevExpress.XtraEditors.Registrator.EditorClassInfo(
                    RegisteredEditName,
                    typeof(SelectionFilterButtonEdit),
                    typeof(RepositoryItemSelectionFilterEditButton),
                    typeof(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo),
                    new DevExpress.XtraEditors.Drawing.ButtonEditPainter(),
                    true,
                    null,
                    typeof(DevExpress.Accessibility.ButtonEditAccessible)));
        }

        public override string EditorTypeName => RegisteredEditName;

        /// <summary>
        /// Limits the categories the designer offers; null offers all of them.
        /// </summary>
        [Browsable(false)]
        public Predicate<Category> SelectionFilter { get; set; }

        public string DesignerTitle { get; set; }

        public bool DesignerCategories { get; set; }

        public bool DesignerOptions { get; set; }

        [Browsable(false)]
        public Stream DesignerIcon { get; set; }

        public string DesignerText { get; set; }

        public bool AllowMultipleSelection { get; set; }

        /// <summary>
        /// The window the filter designer is opened over.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.IWin32Window DesignerOwner { get; private set; }

        /// <summary>
        /// Run when the filter designer needs the form it was opened from out of the way (to pick
        /// in the model).
        /// </summary>
        [Browsable(false)]
        public Action DesignerCloser { get; private set; }

        internal void SetOwner(System.Windows.Forms.IWin32Window owner)
        {
            DesignerOwner = owner;
        }

        internal void SetCloser(Action closer)
        {
            DesignerCloser = closer;
        }

        /// <summary>
        /// With the flag, the editor is read only while no Revit document is open, since the
        /// designer reads the document's categories and parameters.
        /// </summary>
        internal void SetEnabledPropertyBasedOnRevitContext(bool dependsOnRevit)
        {
            ReadOnly = dependsOnRevit && DocumentProvider.ActiveDocument == null;
        }

        public override string GetDisplayText(object editValue)
        {
            return editValue is alleBex.Core.Revit.SelectionFilter.SelectionFilter filter ? filter.GetDisplayName() : base.GetDisplayText(editValue);
        }
    }
}
