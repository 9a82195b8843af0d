/*
 * Opens the keyboard shortcut settings dialog on copies of the current shortcuts. Only when the
 * user confirms with OK and the dialog reports changes does it write the edited set back to
 * RibbonApplication.Instance, save it and refresh the button images. Overrides of the base command
 * supply the button text, display name, icon stream and command type, and UsesTransactionGroup
 * returns true.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Shortcuts.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ShortcutSettingsCommand : ExternalCommandBase
    {
        #region Constructors

        public ShortcutSettingsCommand()
        {
        }

        protected override bool UsesTransactionGroup => true;

        protected override string ButtonText => Resources.KeyboardShortcuts.KeyboardShortcuts;

        protected override string DisplayName => Resources.KeyboardShortcuts.KeyboardShortcutsHelpTurnips;

        #endregion

        #region Properties

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl => "Configure keyboard shortcuts for Revit commands and views";

        public override Stream IconResource => Resources.KeyboardShortcuts.KeyboardShortcut32.ToStream();

        protected override Type CommandType => typeof(ShortcutSettingsCommand);
        #endregion

        protected override Autodesk.Revit.UI.Result ExecuteCommand( Autodesk.Revit.UI.ExternalCommandData commandData , 
                                                      ref string                            message , 
                                                      Autodesk.Revit.DB.ElementSet                    elements
                                                    )
        {
            var keyboardShortcutSettings = RibbonApplication.Instance;
            // The dialog works on copies made by ReflectionExtensions.CreateCopy, so edits and
            // cancelled sessions leave the live Shortcuts collection unchanged.
            var dialog = new UserShortcutsSettingsDialog(keyboardShortcutSettings.Shortcuts
                                                                                 .Select(x => ReflectionExtensions.CreateCopy(x))
                                                                                 .ToArray());
            try
            {
                ControlExtensions.InitializeForm(dialog, this, true);

                // A cancelled dialog, or OK with no changes, falls through to Succeeded without
                // saving anything.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (dialog.HasChanges)
                    {
                        // The live collection is replaced before SaveShortcuts and
                        // ApplyButtonImages run, so both steps come after the edited set is in
                        // place.
                        keyboardShortcutSettings.Shortcuts = dialog.CloneSettingCollection();
                        keyboardShortcutSettings.SaveShortcuts();
                        keyboardShortcutSettings.ApplyButtonImages();
                    }
                }

                return Autodesk.Revit.UI.Result.Succeeded;
            }
            finally
            {
                // Runs even if form setup, the dialog or saving throws, so the form is disposed on
                // every path.
                dialog?.Dispose();
            }
        }
    }
}
