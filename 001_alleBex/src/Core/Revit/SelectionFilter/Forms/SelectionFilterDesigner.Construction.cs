namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using alleBex.Core.Revit.UI;
    using alleBex.Core.Revit.Utilities;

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
            PowerShellFields = new PowerShellTestRule();
            RefreshRulesParametersNeeded = true;

            // An embedded filter (kept inside a configuration) may stay empty after a prompt.
            Handlers = new DesignerHandlers { designer = this, allowEmpty = IsEmbeddedFilter };
            Handlers.WireButtonClick(CheckAllCategoriesButton);
            Handlers.WireButtonClick(UncheckAllCategoriesButton);
            FormClosed += Handlers.OnFormClosed;
            HideUncheckedCategoriesCheckEdit.Checked = HideUnselectedCategories.Value;
            DefaultActionComboEdit.Properties.Items.AddRange(DefaultActionNames.Values.ToArray());

            // The rule tree: its menu, drops, shown values and editors; the parameter names are
            // loaded when an editor first opens.
            RulesTreeList.MouseUp += OnRulesTreeListButtonPrepareClick;
            RulesTreeList.AfterDropNode += OnRulesTreeListAfterDropNodeInvoked;
            RulesTreeList.GetNodeDisplayValue += OnGetNodeDisplayValue;
            RulesTreeList.CustomNodeCellEdit += OnGetCustomNodeCellEdit;
            RulesTreeList.ShowingEditor += OnRulesMenuOpening;
            RulesTreeList.ShowingEditor += Handlers.OnApplyClick;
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
