/*
 * Collects a short key sequence in a modal form and passes it to the derived class's RunCore. The
 * form is either a small dialog with a status label, a hide-prompt checkbox and a logo, or an
 * invisible off-screen form when the prompt is suppressed. A timer closes the form when no key
 * arrives in time, and each accepted letter or digit restarts it with the shorter subsequent
 * interval. After the form closes, non-empty input is run, and a warning is shown if RunCore
 * reports failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using Timer = System.Windows.Forms.Timer;

namespace alleBex
{
    [Transaction( TransactionMode.Manual ), Regeneration( RegenerationOption.Manual )]
    internal abstract partial class PromptCommand : ExternalCommandBase
    {
        protected override bool UsesTransactionGroup => false;

        /// <summary>
        /// Each concrete command acts on the collected characters here; returning Result.Failed
        /// makes ExecuteCommand warn that nothing is assigned to them.
        /// </summary>
        protected abstract Result RunCore( string inputText );

        protected override Result ExecuteCommand( ExternalCommandData commandData, ref string telemetryMessage, ElementSet elements )
        {
            string          inputText      = "";
            ValidatableForm validationForm = new ValidatableForm();
            Timer           timer;
            LabelControl    statusLabel    = null;

            try
            {
                // When suppressed, the form is still shown so it can receive key events, but it is
                // borderless, zero-sized and placed far off-screen.
                if ( Settings1.Default.HotKeySettings.SuppressDialog )
                {
                    validationForm.FormBorderStyle = FormBorderStyle.None;
                    validationForm.Size            = new System.Drawing.Size( 0, 0 );
                    validationForm.Location        = new System.Drawing.Point( -32000, -32000 );
                }
                else
                {
                    validationForm.Text            = CommandName;
                    validationForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    validationForm.MaximizeBox     = false;
                    validationForm.Padding         = new Padding( 10 );
                    DevExpress.XtraEditors.LabelControl label = new LabelControl { Text = ResourceManager.GetString( "License_Key_Warning" ) };
                    label.Left  = validationForm.Padding.Left;
                    label.Top   = validationForm.Padding.Top;
                    // Kept so the key handler can echo typed input; it stays null in the
                    // suppressed branch, which the handler checks.
                    statusLabel = label;
                    validationForm.Controls.Add( statusLabel );

                    DevExpress.XtraEditors.CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Text = "Don't show this prompt again";
                    checkEdit.Left = statusLabel.Left + statusLabel.Width + 10;
                    checkEdit.Top  = statusLabel.Top;
                    checkEdit.Properties.AutoWidth    = true;
                    checkEdit.Properties.AllowFocused = false;
                    validationForm.Controls.Add( checkEdit );
                    checkEdit.CheckedChanged += delegate( object sender, EventArgs e )
                    {
                        // Declining the confirmation falls through and unchecks the box, so the
                        // setting changes only after the user agrees.
                        if ( checkEdit.Checked && Dialogs.Confirm( "The prompt will no longer be shown. Do you want to continue?", "Hide prompt" ) )
                        {
                            Settings1.Default.HotKeySettings.SuppressDialog = true;
                            return;
                        }

                        checkEdit.Checked = false;
                    };

                    LogoGraphic logo = new LogoGraphic();
                    logo.Left   = checkEdit.Right + 10;
                    logo.Top    = statusLabel.Top;
                    logo.Width  = 80;
                    logo.Height = 20;
                    validationForm.Controls.Add( logo );

                    validationForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    validationForm.AutoSize     = true;
                    ControlExtensions.InitializeForm( validationForm, this, false );
                }

                // Tick closes the form, which ends ShowDialog; the timer starts on Shown, so the
                // first wait (700 ms by default) counts from display.
                timer          = new Timer( validationForm.DevExpressProvider );
                timer.Interval = Settings1.Default.HotKeySettings.FirstKeyListenTime;
                timer.Tick += delegate( object sender, EventArgs e ) { validationForm.Close(); };

                validationForm.Shown      += delegate( object sender, EventArgs e ) { timer.Start(); };
                validationForm.KeyPreview =  true;
                validationForm.KeyDown += delegate( object sender, KeyEventArgs e )
                {
                    Keys key = e.KeyCode;
                    bool matched;
                    // Escape, Enter and Space end the prompt early; only Escape discards what was
                    // typed, so RunCore is not called.
                    if ( key == Keys.Escape || key == Keys.Enter || key == Keys.Space )
                    {
                        matched = true;
                    }
                    else
                    {
                        matched = false;
                    }

                    if ( matched )
                    {
                        if ( e.KeyCode == Keys.Escape )
                        {
                            inputText = "";
                        }

                        validationForm.Close();
                    }

                    key = e.KeyCode;
                    // Only A–Z, top-row digits and numeric-pad digits are accepted; other keys
                    // neither extend the input nor reset the timer.
                    if ( ( key < Keys.A || key > Keys.Z ) && ( key < Keys.D0 || key > Keys.D9 ) && ( key < Keys.NumPad0 || key > Keys.NumPad9 ) )
                    {
                        matched = false;
                    }
                    else
                    {
                        matched = true;
                    }

                    if ( matched )
                    {
                        timer.Stop();
                        // The last character of the key name is the typed character: Keys.A gives
                        // 'A', Keys.D5 gives '5', Keys.NumPad7 gives '7'.
                        inputText = inputText + key.ToString().Last();
                        if ( statusLabel != null )
                        {
                            statusLabel.Text = inputText;
                        }

                        // Each accepted key restarts the countdown with the subsequent interval
                        // (300 ms by default), so a pause of that length ends the sequence.
                        timer.Interval = Settings1.Default.HotKeySettings.SubsequentKeyListenTime;
                        timer.Start();
                        e.Handled = true;
                    }
                };

                validationForm.ShowDialog( DocumentProvider.MainWindow );
                // A timeout with no keys, or Escape, leaves inputText empty, and RunCore is
                // skipped.
                if ( !StringExtensions.IsNullOrEmpty( inputText ) && RunCore( inputText ) == Result.Failed )
                {
                    MessageDialogs.ShowSuppressibleMessage( null, CommandName, string.Format( "No command is assigned to '{0}'.", inputText ), CommandName, null, null, false, MessageDialogs.DialogIcon.Warning );
                }

                return Result.Succeeded;
            }
            finally
            {
                if ( validationForm != null )
                {
                    validationForm.Dispose();
                }
            }
        }
    }
}
