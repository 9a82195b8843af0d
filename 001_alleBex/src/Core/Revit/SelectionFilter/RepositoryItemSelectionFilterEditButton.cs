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

        public override string GetDisplayText(object editValue)
        {
            return editValue is alleBex.Core.Revit.SelectionFilter.SelectionFilter filter ? filter.GetDisplayName() : base.GetDisplayText(editValue);
        }
    }
}
