namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using alleBex.Core.Revit.UI;

    internal sealed partial class SelectionFilterDesigner
    {
        /// <summary>
        /// Opens the designer on a copy of the filter (a new filter when none is given). The
        /// category predicate narrows the categories offered (the default filter when none is
        /// given); a title replaces the caption. With showFileMenu the export, import and copy
        /// bar is shown; lockCategories keeps the categories as they are, hideOptions hides the
        /// options tabs.
        /// </summary>
        internal SelectionFilterDesigner(SelectionFilter filter, Predicate<Category> categoryFilter, bool showFileMenu, string title, bool lockCategories, bool hideOptions)
        {
            InitializeComponent();

            OperationList = new TreeListCollection<SelectionFilterOperation>(RulesTreeList);
            CategoryList = new TreeListCollection<CategoryEntry>(CategoryTreeList);
            ValidOperands = new HashSet<SelectionFilterOperand>();
            IsEmbeddedFilter = filter != null && filter.IsEmbedded;
            if (categoryFilter != null)
            {
                CategoryAllowed = categoryFilter;
            }

            if (title != null)
            {
                Text = title;
            }

            MainMenuBar.Visible = showFileMenu;
            CategoriesGroupControl.Enabled = !lockCategories;
            OptionsTabControl.Visible = !hideOptions;

            EditFilter = filter == null ? new SelectionFilter() : ReflectionExtensions.CreateCopy(filter);
        }

        /// <summary>
        /// When the form loads: its captions, tool tips and validation first, then the filter's
        /// values into the controls.
        /// </summary>
        private void InitializeControls(object sender, EventArgs e)
        {
            OnLoadInvoked(sender, e);
            LoadFilter(EditFilter);
        }
    }
}
