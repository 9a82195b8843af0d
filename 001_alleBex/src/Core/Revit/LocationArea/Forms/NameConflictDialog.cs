using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using alleBex.Core.Revit.UI;
using alleBex.Core.Utilities.Extensions;

using Autodesk.Revit.DB;

using ElementId = Autodesk.Revit.DB.ElementId;

namespace alleBex.Core.Revit.LocationArea.Forms;

/// <summary>
///     Form that prompts user for name conflict resolution.
/// </summary>
/// <remarks>
///     <para>Form is constructed using private constructor. Form does not bind to any object directly
///     and user input must be retrieved after form closes. This can be done by calling static
///     <see cref="ShowConflictDialog"/> method that will return right away if user has already made
///     decision, or will prompt user with an instance of this form for input. Message and prompt are also
///     configurable.</para>
///     <para>User input can be checked by examining static method return boolean and
///     the value of its out parameter. Method <see cref="ShowConflictDialog"/> must be used.</para>
/// </remarks>
internal sealed partial class NameConflictDialog : ValidatableForm
{
    /// <summary>
    /// Starts the remembered choice at None before any caller can read it.
    /// </summary>
    static NameConflictDialog()
    {
        InitializeDefaults();
    }

    private NameConflictDialog()
    {
        InitializeComponent();
    }

    private static ViewNameConflictOptions LastSelectedConflictOption { get; set; }

    public static void InitializeDefaults()
    {
        LastSelectedConflictOption = ViewNameConflictOptions.None;
    }

    /// <summary>
    /// True once a choice other than None is remembered; ShowConflictDialog then returns it without
    /// prompting.
    /// </summary>
    public static bool HasNoSavedOption => LastSelectedConflictOption != ViewNameConflictOptions.None;

    public static bool ShowConflictDialog(string message, string prompt,
        out ViewNameConflictOptions nameConflictDialogResult)
    {
        // Assigned first so every path sets the out value; after a cancel it stays None.
        nameConflictDialogResult = LastSelectedConflictOption;
        
        if (HasNoSavedOption)
        {
            return true;
        }
        
        using var dialog = new NameConflictDialog();

        dialog.Text                 = string.Format(Messages.NAME_CONFLICT_TITLE_FORMAT, message);
        ControlExtensions.InitializeForm(dialog,
                                         new MemoryStream(ImageExtensions.ToBytes(ResourceImages.ResourceImage143312)),
                                         null,
                                         false);
        dialog.PromptLabelControl.Text = prompt;

        LookUpEditExtensions.PopulateConflictOptions(dialog.ConflictOptionsLookUpEdit, false);
        // Reached only when nothing is remembered, so this preselects None.
        dialog.ConflictOptionsLookUpEdit.EditValue = LastSelectedConflictOption;

        dialog.ShowInTaskbar = false;

        // A cancel returns false and leaves the remembered choice unchanged.
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return false;
        }

        // The cast requires EditValue to hold a ViewNameConflictOptions; a null throws when
        // unboxed.
        nameConflictDialogResult = (ViewNameConflictOptions)dialog.ConflictOptionsLookUpEdit.EditValue;

        // Without apply-to-all, the next conflict prompts again.
        if (dialog.ApplyToAllCheckEdit.Checked)
        {
            LastSelectedConflictOption = nameConflictDialogResult;
        }

        return true;
    }
}
