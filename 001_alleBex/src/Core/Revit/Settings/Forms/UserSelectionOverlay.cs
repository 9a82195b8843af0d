/*
 * Runs an interactive, repeatable element selection in Revit from a small borderless overlay
 * window. The static SelectionHandler's first delegate creates an overlay and calls GetElementIds,
 * which opens a transaction or subtransaction, shows the overlay and works through the Actions
 * queue until it reaches a null action or the form is no longer visible. Each queued
 * PerformSelection runs one Revit pick, toggles the picked ids in SelectedElementIds and their
 * highlight, then queues the next pick. The mode check boxes, the F1/F2 hotkeys, OK/Cancel,
 * Enter/Escape and the second delegate all steer that loop through the shared State and the queue.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;

namespace alleBex.Core.Revit.Settings.Forms;

internal sealed partial class UserSelectionOverlay : XtraForm
{
    /// <summary>
    /// Built once per process, so every call of its two delegates shares the overlay variable
    /// captured in CreateSelectionHandler.
    /// </summary>
    [SuppressMessage(
        "csharpsquid",
        "S3963:\"static\" fields should be initialized inline",
        Justification = "Init in a static constructor is extremely slow")]
    public static ElementPicker.SelectionContext SelectionHandler { get; } = CreateSelectionHandler();

    private static ElementPicker.SelectionContext CreateSelectionHandler()
    {
        // Set only while a selection session is running, which is how the second delegate reaches
        // the live overlay.
        UserSelectionOverlay overlay = null;
        // First delegate: runs a whole session and returns the chosen elements, or null when
        // GetElementIds returns no ids; a cancel escapes as OperationCanceledException.
        return new ElementPicker.SelectionContext(
            (document, filter, prompt, preSelection) =>
            {
                overlay = new UserSelectionOverlay();
                ControlExtensions.InitializeForm(overlay, (ExternalCommandBase)null, false);

                // Pre-selected ids are queued rather than applied at once, so they are toggled and
                // highlighted inside the transaction GetElementIds opens.
                if (preSelection is not null)
                    overlay.InvokeOnLock(() => overlay.AddRemoveElementIds(preSelection.Select(x => x.ElementId).ToList()));

                var elementIds = overlay.GetElementIds(filter, prompt);
                var elements = elementIds is null ? null : RevitExtensions2.ToElements(elementIds, document).ToArray();

                // Cleared so a later finish call finds no overlay to act on.
                overlay = null;
                return elements;
            },
            () =>
            {
                // Snapshot first, then read again inside the Invoke, because the session may end
                // in between.
                var current = overlay;
                if (current is null)
                    return;

                // Invoke runs on the overlay's thread, which handles it only when GetElementIds'
                // loop calls DoEvents.
                _ = current.Invoke(new Action(() =>
                {
                    var target = overlay;
                    if (target is null)
                        return;

                    // Acts as an OK click, which queues the stop action and leaves State at None
                    // so the collected ids are returned.
                    target.OnOKButtonClick(target.ConfigurationFormAction.OKButton, EventArgs.Empty);
                }));
            });
    }

    /// <summary>
    /// Static, so the chosen mode carries over to the next overlay in the same process; multi by
    /// default.
    /// </summary>
    private static bool LastSelectedMethodWasMulti { get; set; } = true;

    private UserSelectionOverlay() : base()
    {
        Actions = [];
        Lock = new object();
        SelectedElementIds = [];

        InitializeComponent();

        ConfigurationFormAction.OKButton.Text = ElementPicker.GetLanguageLabel();
        ConfigurationFormAction.OKButton.Click += OnOKButtonClick;
        ConfigurationFormAction.Cancel_Button.Click += OnOKButtonClick;

        Load += OnOverlayLoad;
        FormClosed += OnFormClosed;

        // Fills the label's placeholder with "keep" or "remove" from the highlighting setting.
        PressEnterFeatureLabelControl.Text = string.Format(PressEnterFeatureLabelControl.Text, SelectionSettings.KeepSelectionHighlighting.Value ? "keep" : "remove");

        KeyPreview = true;
        KeyDown += OnKeyDown;
        // Polls hotkeys on a thread-pool thread, first after 500 ms and then every 25 ms; disposed
        // in OnFormClosed.
        HotKeyTimer = new System.Threading.Timer(OnHotKeyTimerTick, null, 500, 25);

        // Drag state shared by the handlers of all movable controls.
        var currentX = 0;
        var currentY = 0;
        var currentlyMoving = false;

        List<Control> movableControls = [this, SelectionModeGroupControl, SelectionModeLayoutControl, PressEnterFeatureLabelControl];
        // Hidden controls, table panels and picture boxes do not start a drag.
        movableControls.AddRange(ConfigurationFormAction.GetAllControls(true).Where(control => control.Visible && control is not (TableLayoutPanel or PictureBox)));
        foreach (var movableControl in movableControls.ToArray())
        {
            movableControl.MouseDown += (sender, e) =>
            {
                currentX = e.X;
                currentY = e.Y;
                currentlyMoving = true;
            };
            movableControl.MouseMove += (sender, e) =>
            {
                if (currentlyMoving)
                {
                    // The form follows the cursor: pressed at (10,10) and moved to (15,12), the
                    // form shifts by (5,2); after the move the cursor sits near (10,10) in the
                    // control again.
                    int xDelta = e.X - currentX;
                    int yDelta = e.Y - currentY;
                    System.Drawing.Point LocationNew = Location;
                    LocationNew.X += xDelta;
                    LocationNew.Y += yDelta;
                    Location = LocationNew;
                }
            };
            movableControl.MouseUp += (sender, e) => currentlyMoving = false;
        }
    }

    private Queue<Action> Actions { get; }

    private object Lock { get; }

    private HashSet<ElementId> SelectedElementIds { get; }

    private UserSelectionOverlayActionState State { get; set; }

    private ISelectionFilter Filter { get; set; }

    private string Prompt { get; set; }

    private System.Threading.Timer HotKeyTimer { get; }

    /// <summary>
    /// Runs the session on the calling thread and returns the selected ids, null when the session
    /// ended in another state, or throws when it was canceled.
    /// </summary>
    private ElementId[] GetElementIds(ISelectionFilter filter, string prompt)
    {
        var view = DocumentProvider.ActiveView;
        var actions = Actions;

        var uiApplication = DocumentProvider.UIApplication;
        // Blocks view switches during the session, so overrides and picks stay in the same view.
        uiApplication.ViewActivating += OnViewActivating;

        Filter = filter;
        Prompt = prompt;

        SubTransaction subTransaction = null;
        Transaction transaction = null;
        try
        {
            // Inside an open transaction only a subtransaction can be started; otherwise the
            // overlay starts its own.
            if (view.Document.IsModifiable)
            {
                subTransaction = new SubTransaction(view.Document);
                _ = subTransaction.Start();
            }
            else
            {
                transaction = new Transaction(view.Document, "Interactive selection");
                _ = transaction.Start();
            }

            // Shown without blocking; the loop below pumps messages itself, so queued Revit picks
            // run on this thread between pumps.
            Show(DocumentProvider.RevitWindow);
            while (Visible)
            {
                Application.DoEvents();

                Action dequeued;
                lock (Lock)
                {
                    // Sleeps 10 ms instead of spinning when nothing is queued.
                    if (!actions.Any())
                    {
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }

                    dequeued = actions.Dequeue();
                }

                // A null action is the stop signal queued by OK, Cancel or a canceled pick.
                if (dequeued is null)
                    break;

                _ = NativeMethods.SetForegroundWindow(DocumentProvider.RevitWindow.Handle);
                dequeued.Invoke();
            }
        }
        finally
        {
            if (subTransaction is not null)
                _ = subTransaction.RollBack();

            // The own transaction is never committed, so the highlight overrides are not kept.
            transaction?.Dispose();

            DocumentProvider.UIApplication.ViewActivating -= OnViewActivating;
        }

        // Only State None yields ids; Canceled throws below.
        var elementIds = State is UserSelectionOverlayActionState.None
                ? SelectedElementIds.ToArray() : null;

        Close();

        if (State is UserSelectionOverlayActionState.Canceled)
            throw new OperationCanceledException();

        return elementIds;
    }

    private void OnOKButtonClick(object sender, EventArgs e)
    {
        var hasCancelButtonBeenPressed = ReferenceEquals(sender, ConfigurationFormAction.Cancel_Button);
        // Cancel is ignored while a pick is running.
        if (hasCancelButtonBeenPressed && State is UserSelectionOverlayActionState.Selecting)
            return;

        lock (Actions)
        {
            Actions.Clear();
            // Dropping pending picks and queuing null makes the loop stop at its next pass.
            Actions.Enqueue(null);
        }

        // Set before Escape, so the aborted pick's catch finds None and neither marks a cancel nor
        // queues anything.
        State = UserSelectionOverlayActionState.None;
        PressEscape();

        DialogResult = hasCancelButtonBeenPressed ? DialogResult.Cancel : DialogResult.OK;
        Close();
    }

    private void OnSelectionTypeChanged(object sender, EventArgs e)
    {
        var edit = (CheckEdit)sender;
        var toUncheck = ReferenceEquals(edit, SingleSelectionCheckEdit)
            ? MultiSelectionCheckEdit : SingleSelectionCheckEdit;

        // Makes the two edits act as a radio pair; unchecking the other fires this handler for it,
        // and that call does nothing because this edit is checked.
        if (edit.Checked)
        {
            LastSelectedMethodWasMulti = ReferenceEquals(edit, MultiSelectionCheckEdit);
            toUncheck.Checked = false;
            // Escape aborts a running pick; its catch sets Canceled without stopping the loop, and
            // the queued PerformSelection sets State back to Selecting.
            State = UserSelectionOverlayActionState.ChangingMode;
            PressEscape();

            InvokeOnLock(() => PerformSelection(sender, e));
            return;
        }

        // Keeps one edit checked: unchecking the only checked edit checks it again.
        if (!toUncheck.Checked)
            edit.Checked = true;
    }

    private void PerformSelection(object sender, EventArgs e)
    {
        State = UserSelectionOverlayActionState.Selecting;
        try
        {
            var selection = DocumentProvider.UIDocument.Selection;

            IEnumerable<ElementId> elementIds;
            // Any sender other than the single edit picks by rectangle.
            if (!ReferenceEquals(sender, SingleSelectionCheckEdit))
            {
                if (Filter is null)
                    elementIds = RevitExtensions2.ToElementIds(selection.PickElementsByRectangle(Prompt));
                else
                    elementIds = RevitExtensions2.ToElementIds(selection.PickElementsByRectangle(Filter, Prompt));
            }
            else
            {
                if (Filter is null)
                    elementIds = [selection.PickObject(ObjectType.Element, Prompt).ElementId];
                else
                    elementIds = [selection.PickObject(ObjectType.Element, Filter, Prompt).ElementId];
            }

            AddRemoveElementIds(elementIds.ToList());
        }
        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
        {
            // An Escape while Selecting ends the whole session as canceled; other states mean the
            // cancel was caused by this code.
            switch (State)
            {
                case UserSelectionOverlayActionState.Selecting:
                    State = UserSelectionOverlayActionState.Canceled;
                    InvokeOnLock(null);
                    break;

                case UserSelectionOverlayActionState.ChangingMode:
                    State = UserSelectionOverlayActionState.Canceled;
                    break;
            }

            return;
        }

        // Re-enters the change handler with the checked edit, which queues the next pick, so
        // picking repeats until stopped.
        OnSelectionTypeChanged(SingleSelectionCheckEdit.Checked ? SingleSelectionCheckEdit : MultiSelectionCheckEdit, e);
    }

    private void InvokeOnLock(Action action)
    {
        lock (Lock)
        {
            Actions.Enqueue(action);
        }
    }

    private static void PressEscape()
    {
        _ = NativeMethods.SetForegroundWindow(DocumentProvider.RevitWindow.Handle);
        NativeMethods.keybd_event(0x1B, 0, 0, 0);
        NativeMethods.keybd_event(0x1B, 0, 2, 0);
    }

    private void AddRemoveElementIds(ICollection<ElementId> elementIds)
    {
        var view = DocumentProvider.ActiveView;
        var elements = RevitExtensions2.ToElements(elementIds, view.Document).ToArray();

        // Toggle rule: picking {A,B} with A selected gives 2 - 1 = 1 > 0, so both are added and
        // highlighted; picking {A} again gives 1 - 1 = 0, so A is removed. An empty pick takes the
        // remove branch with nothing to remove.
        if (elementIds.Count - elementIds.Count(SelectedElementIds.Contains) > 0)
        {
            foreach (var elementId in elementIds)
                AddElementId(elementId);

            RevitExtensions2.ApplyColorOverride(view, elements, SelectionSettings.HighlightColor.Value, null, 0, false, false, false);
        }
        else
        {
            foreach (var elementId in elementIds)
                RemoveElementId(elementId);

            RevitExtensions2.ClearColorOverride(view, elements, null, false, false);
        }

        // Clears Revit's own selection and regenerates so the override changes show at once.
        RevitExtensions2.ClearSelection(DocumentProvider.UIDocument.Selection);
        view.Document.Regenerate();
        DocumentProvider.UIApplication.ActiveUIDocument.RefreshActiveView();
    }

    [SuppressMessage(
        "csharpsquid",
        "S3240:The simplest possible condition syntax should be used",
        Justification = "Please keep this line")]
    private void OnOverlayLoad(object sender, EventArgs e)
    {
        Activate();
        FormBorderStyle = FormBorderStyle.None;

        SelectionModeLayoutControl.ResumeLayout();

        // Setting Checked fires OnSelectionTypeChanged, which queues the first pick; only the edit
        // that changes fires.
        SingleSelectionCheckEdit.Checked = !LastSelectedMethodWasMulti;
        MultiSelectionCheckEdit.Checked = LastSelectedMethodWasMulti;
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        HotKeyTimer.Dispose();
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode is Keys.Escape)
            OnOKButtonClick(ConfigurationFormAction.Cancel_Button, EventArgs.Empty);
        else if (e.KeyCode is Keys.Enter)
            OnOKButtonClick(ConfigurationFormAction.OKButton, EventArgs.Empty);
    }

    private void OnHotKeyTimerTick(object state)
    {
        var result = RetryHelper.TryExecute(OnHotKeyTimerTick, null, null, 1, 0);
    }

    private void OnHotKeyTimerTick()
    {
        var isFocused = false;
        var currentForegroundWindow = NativeMethods.GetForegroundWindow();
        // Handle is read on the form's thread; Invoke waits, so isFocused is set before the check
        // below.
        object value = Invoke(new Func<bool>(() =>
            isFocused = currentForegroundWindow == Handle || currentForegroundWindow == DocumentProvider.RevitWindow.Handle));
        // Hotkeys work only while the overlay or Revit's window is in front.
        if (isFocused)
        {
            ToggleOnHotKey(Keys.F1, MultiSelectionCheckEdit);
            ToggleOnHotKey(Keys.F2, SingleSelectionCheckEdit);
        }

        // Only checks, never unchecks; checking fires the change handler, which switches mode.
        void ToggleOnHotKey(Keys keyCode, CheckEdit edit)
        {
            if (NativeMethods.IsKeyDown((ushort)keyCode))
            {
                if (!edit.Checked)
                    _ = Invoke(new Func<bool>(() => edit.Checked = true));
            }
        }
    }

    internal static void OnViewActivating(object sender, ViewActivatingEventArgs e)
    {
        // Every view switch is refused while the session runs.
        e.Cancel();
    }

    private void AddElementId(ElementId elementId)
    {
        _ = SelectedElementIds.Add(elementId);
    }

    private void RemoveElementId(ElementId elementId)
    {
        _ = SelectedElementIds.Remove(elementId);
    }
}
