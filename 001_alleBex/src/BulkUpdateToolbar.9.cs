/*
 * Keeps a grid's saved layout in step with its host: the layout is restored when the host is
 * shown, saved when the form closes or a matching panel button is clicked, and managed through a
 * state dialog. The members share Grid2, StateKey and CurrentState, and every load and save goes
 * through the GridStateManager singleton. CurrentState is set only in RestoreGridState, so the
 * right-click reset on the embedded navigator does nothing until a restore has run.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
    {
        private sealed partial class DuplicateButtonContext
        {
            internal void RestoreGridState()
            {
                // Actions registered on the navigator run before any state is touched.
                Navigator.ExecuteBeforeShow.ForEach(action => action());

                // Snapshot of the layout the grid had when it was shown
                CurrentState = new GridState
                {
                    Name = Guid.NewGuid().ToString(),
                    Id = Guid.Empty.ToString()
                };
                // ApplyToView is called with the new CurrentState before the stored state is
                // captured from the same grid. If the list for StateKey has no default state,
                // GetOrAddState supplies its current state, creating one if needed.
                CurrentState.ApplyToView(Grid2);
                (GridStateManager.Instance.GetOrAddStateList(StateKey).GetDefaultState()
                    ?? GridStateManager.GetOrAddState(Grid2, StateKey))
                    .CaptureFromView(Grid2);
            }

            internal void SaveGridState()
            {
                // Makes sure a list and a current state exist for StateKey before all lists are
                // written to the user file.
                GridStateManager.GetOrAddState(Grid2, StateKey);
                GridStateManager.Instance.SaveStates();
            }

            internal void HandleShown(object sender, EventArgs e)
            {
                RestoreGridState();
            }

            internal void HandleFormClosed(object sender, FormClosedEventArgs e)
            {
                SaveGridState();
            }

            internal void HandleControlShown(object sender, EventArgs e)
            {
                RestoreGridState();
                // Unsubscribing here limits the restore to the first visibility change.
                Host.VisibleChanged -= HandleControlShown;
            }

            internal void HandleNavigatorMouseDown(object sender, MouseEventArgs e)
            {
                GridHitInfo hitInfo = Grid2.CalcHitInfo(new Point(e.X, e.Y));

                if (CurrentState != null)
                {
                    // Confirm comes last in the condition, so the user is asked only for a
                    // right-click on the navigator itself and not on a column.
                    if (e.Button == MouseButtons.Right
                        && hitInfo.HitTest == GridHitTest.EmbeddedNavigator
                        && hitInfo.Column == null
                        && Dialogs.Confirm(Resources.ResetGridLayout, StringHolder.Text))
                    {
                        CurrentState.CaptureFromView(Grid2);
                    }
                }
            }

            internal void ShowStateDialog()
            {
                GridState state = GridStateManager.GetOrAddState(Grid2, StateKey);

                GridStateDialog dialog = new(Grid2, StateKey, CurrentState, state);
                try
                {
                    Form hostForm = Host.FindForm();
                    // With no host form, the concatenation gives " - " plus the dialog title,
                    // which Trim turns into "- " plus the title.
                    dialog.Text = string.Concat(hostForm != null ? hostForm.Text : null, " - ", dialog.Text).Trim();
                    ControlExtensions.InitializeForm(
                        dialog,
                        new MemoryStream(ImageExtensions.ToBytes(GridNavigatorImages.Images[NavigatorButton.ImageIndex])),
                        Application.ProductName,
                        ResourceData.ReadInt32(102940) != 0);

                    IWin32Window owner = hostForm;
                    // Falls back to the main window as owner when the host is not on a form.
                    if (dialog.ShowDialog(owner ?? ColorizerSettingsKey.MainWindow) == DialogResult.OK)
                    {
                        GridStateManager.Instance.SaveStates();
                        return;
                    }

                    // Any outcome other than OK captures the grid into the current state without
                    // saving to disk.
                    state.CaptureFromView(Grid2);
                }
                finally
                {
                    dialog?.Dispose();
                }
            }
        }

        private sealed class NavigatorButtonClickHandler
        {
            public DockablePanelBase Button;
            public DuplicateButtonContext Context;

            internal void HandleButtonClick(object sender, DockablePanelBase e)
            {
                // Compares the clicked panel with the stored Button by reference, so clicks on
                // other panels are ignored.
                if (e == Button)
                {
                    Context.SaveGridState();
                }
            }
        }
    }
}
