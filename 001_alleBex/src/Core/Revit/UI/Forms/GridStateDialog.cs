using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// The saved layouts of one grid: a layout is shown on the grid by picking it, the grid's
    /// layout is kept under a new name, removed or made the default one, and the layout the grid
    /// was first shown with can be brought back. The caller stores the layouts when the dialog is
    /// closed with OK.
    /// </summary>
    internal sealed class GridStateDialog : XtraForm
    {
        private readonly GridView view;
        private readonly GridStateList stateList;
        private readonly GridState shownState;
        private readonly ListBox StatesListBox = new ListBox();
        private readonly TextEdit NameTextEdit = new TextEdit();
        private readonly FlowLayoutPanel ActionPanel = new FlowLayoutPanel();
        private readonly SimpleButton SaveButton = new SimpleButton();
        private readonly SimpleButton DeleteButton = new SimpleButton();
        private readonly SimpleButton DefaultButton = new SimpleButton();
        private readonly SimpleButton ResetButton = new SimpleButton();
        private readonly PanelControl ButtonPanel = new PanelControl();
        private readonly SimpleButton OKButton = new SimpleButton();
        private readonly SimpleButton CancelButtonControl = new SimpleButton();

        /// <param name="view">The grid whose layouts are edited.</param>
        /// <param name="stateKey">The key the grid's layouts are kept under.</param>
        /// <param name="shownState">The layout the grid was first shown with; null when none was taken.</param>
        /// <param name="currentState">The grid's layout as the dialog opens.</param>
        internal GridStateDialog(GridView view, string stateKey, GridState shownState, GridState currentState)
        {
            this.view = view ?? throw new ArgumentNullException(nameof(view));
            this.shownState = shownState;
            stateList = GridStateManager.Instance.GetOrAddStateList(stateKey);

            Text = view.Name;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 320);

            StatesListBox.Dock = DockStyle.Fill;
            StatesListBox.DisplayMember = nameof(GridState.Name);
            StatesListBox.SelectedIndexChanged += (sender, e) => ShowSelectedState();

            NameTextEdit.Dock = DockStyle.Top;
            NameTextEdit.Text = currentState?.Name;

            SaveButton.Text = "Save";
            SaveButton.Click += (sender, e) => SaveCurrentLayout();
            DeleteButton.Text = "Delete";
            DeleteButton.Click += (sender, e) => DeleteSelectedState();
            DefaultButton.Text = "Default";
            DefaultButton.Click += (sender, e) => MakeSelectedStateDefault();
            ResetButton.Text = "Reset";
            ResetButton.Enabled = shownState != null;
            ResetButton.Click += (sender, e) => this.shownState?.CaptureFromView(this.view);
            ActionPanel.Dock = DockStyle.Right;
            ActionPanel.FlowDirection = FlowDirection.TopDown;
            ActionPanel.Width = 100;
            ActionPanel.Controls.AddRange(new Control[] { SaveButton, DeleteButton, DefaultButton, ResetButton });

            OKButton.Text = "OK";
            OKButton.DialogResult = DialogResult.OK;
            OKButton.Dock = DockStyle.Right;
            CancelButtonControl.Text = "Cancel";
            CancelButtonControl.DialogResult = DialogResult.Cancel;
            CancelButtonControl.Dock = DockStyle.Right;
            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.Height = 32;
            ButtonPanel.Controls.Add(OKButton);
            ButtonPanel.Controls.Add(CancelButtonControl);
            AcceptButton = OKButton;
            CancelButton = CancelButtonControl;

            Controls.Add(StatesListBox);
            Controls.Add(NameTextEdit);
            Controls.Add(ActionPanel);
            Controls.Add(ButtonPanel);

            FillStates(currentState);
        }

        private GridState SelectedState => StatesListBox.SelectedItem as GridState;

        private void FillStates(GridState selected)
        {
            StatesListBox.Items.Clear();
            StatesListBox.Items.AddRange(stateList.States.Cast<object>().ToArray());
            StatesListBox.SelectedItem = stateList.States.FirstOrDefault(state => state == selected);
        }

        private void ShowSelectedState()
        {
            GridState state = SelectedState;
            if (state != null)
            {
                NameTextEdit.Text = state.Name;
                state.CaptureFromView(view);
            }
        }

        /// <summary>
        /// Keeps the grid's layout under the name typed: the layout of that name is replaced, or
        /// a new one is added.
        /// </summary>
        private void SaveCurrentLayout()
        {
            string name = string.IsNullOrWhiteSpace(NameTextEdit.Text) ? Guid.NewGuid().ToString() : NameTextEdit.Text.Trim();
            GridState state = stateList.States.FirstOrDefault(existing => string.Equals(existing.Name, name, StringComparison.CurrentCultureIgnoreCase));
            if (state == null)
            {
                state = new GridState { Name = name };
                stateList.States = stateList.States.Concat(new[] { state }).ToArray();
            }

            state.ApplyToView(view);
            FillStates(state);
        }

        private void DeleteSelectedState()
        {
            GridState state = SelectedState;
            if (state == null)
            {
                return;
            }

            stateList.States = stateList.States.Where(existing => existing != state).ToArray();
            if (stateList.DefaultStateId == state.Id)
            {
                stateList.DefaultStateId = null;
            }

            FillStates(null);
        }

        private void MakeSelectedStateDefault()
        {
            GridState state = SelectedState;
            if (state == null)
            {
                return;
            }

            stateList.DefaultStateId = state.Id;
            foreach (GridState existing in stateList.States)
            {
                existing.IsCurrent = existing == state;
            }
        }
    }
}
