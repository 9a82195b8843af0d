/*
 * Applies shared defaults read from ResourceData to DevExpress dialogs, forms and dockable panels,
 * and keeps a saved layout for each form in a user configuration file. All three InitializeForm
 * overloads end in the stream/helpUrl overload. It sets the icon, start position and border style,
 * then applies layout behaviors, the stored user layout and the help image. Last, it wires
 * validation and then either the input-box logo placement or the dialog buttons.
 * ApplyUserConfiguration loads the configuration file on each call, finds or appends an entry for
 * the form, and hooks FormClosed to save it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Backing field for Tracing, shared by every form; InitializeForm reads it through the
        /// private getter.
        /// </summary>
        private static bool tracing;
        public static string ConfigurationFilePath
        {
            get
            {
                // Computed again on every read; ApplyUserConfiguration reads it once per form.
                return SingletonHolder004.Invoke(InstanceHolder0549.Invoke(), StringResource.ReadString(4117));
            }
        }

        internal static bool Tracing
        {
            private get
            {
                return tracing;
            }
            set
            {
                tracing = value;
                // The delegate is created once and cached in CachedDelegates.OnStartup, so every
                // set passes the same instance to Subscribe, whether the flag becomes true or
                // false.
                Holder0744.Invoke().Subscribe(StringResource.ReadString(4168), CachedDelegates.OnStartup ?? (CachedDelegates.OnStartup = new Action(CachedDelegates.Instance.ApplyFeatureFlag)));
            }
        }

        /// <summary>
        /// Type tests pick at most one branch: open, save or folder dialog. Any other
        /// XtraCommonDialog only gets the title. Null arguments keep the dialog's current title and
        /// directory, and the same instance is returned for chaining.
        /// </summary>
        public static T ApplyDialogDefaults<T>(this T dialog, string title = null, string initialDirectory = null) where T : XtraCommonDialog
        {
            XtraOpenFileDialog xtraOpenFileDialog = dialog as XtraOpenFileDialog;
            if (xtraOpenFileDialog != null)
            {
                xtraOpenFileDialog.ShowHiddenItems = ResourceData.ReadInt32(1140) != 0;
                xtraOpenFileDialog.CheckPathExists = (ResourceData.ReadInt32(1144) != 0);
            }
            else
            {
                XtraSaveFileDialog xtraSaveFileDialog = dialog as XtraSaveFileDialog;
                if (xtraSaveFileDialog != null)
                {
                    // OverwritePrompt is a DefaultBoolean, so the stored integer is cast instead
                    // of compared with zero.
                    xtraSaveFileDialog.OverwritePrompt = (DefaultBoolean)ResourceData.ReadInt32(1148);
                    xtraSaveFileDialog.CreatePrompt = (ResourceData.ReadInt32(1152) != 0);
                    xtraSaveFileDialog.CheckPathExists = (ResourceData.ReadInt32(1156) != 0);
                }
                else
                {
                    XtraFolderBrowserDialog xtraFolderBrowserDialog = dialog as XtraFolderBrowserDialog;
                    if (xtraFolderBrowserDialog != null)
                    {
                        xtraFolderBrowserDialog.ShowNewFolderButton = (ResourceData.ReadInt32(1160) != 0);
                    }
                }
            }
            dialog.Title = (title ?? dialog.Title);
            // Checked apart from the branch above, so a dialog deriving from FileDialogBase gets
            // these settings as well as its type-specific ones.
            FileDialogBase fileDialogBase = dialog as FileDialogBase;
            if (fileDialogBase != null)
            {
                fileDialogBase.RestoreDirectory = (ResourceData.ReadInt32(1164) != 0);
                fileDialogBase.InitialDirectory = (initialDirectory ?? fileDialogBase.InitialDirectory);
            }
            return dialog;
        }

        public static void InitializeForm(this XtraForm form, Stream iconStream, string helpUrl, bool setupButtons = true)
        {
            FormState state = new FormState();
            // The stream's icon is used when it converts to a non-null icon. Otherwise the owner's
            // icon is used, or IconHolder.Value when there is no owner.
            form.Icon = ((iconStream == null) ? null : ReflectionExtensions.ToIcon(iconStream)) ?? ((form.Owner == null) ? IconHolder.Value : form.Owner.Icon);
            form.StartPosition = (FormStartPosition)ResourceData.ReadInt32(1168);
            // Input boxes keep their own minimize box and border style.
            if ((form as XtraInputBoxForm) == null)
            {
                form.MinimizeBox = form.MaximizeBox;
                XtraForm targetForm = form;
                FormBorderStyle borderStyle = form.FormBorderStyle;
                // Two specific current border styles each map to their own configured style, and
                // every other style maps to a third.
                if (borderStyle != (FormBorderStyle)ResourceData.ReadInt32(1172))
                {
                    if (borderStyle != (FormBorderStyle)ResourceData.ReadInt32(1176))
                    {
                        targetForm.FormBorderStyle = (FormBorderStyle)ResourceData.ReadInt32(1188);
                    }
                    else
                    {
                        targetForm.FormBorderStyle = (FormBorderStyle)ResourceData.ReadInt32(1184);
                    }
                }
                else
                {
                    targetForm.FormBorderStyle = (FormBorderStyle)ResourceData.ReadInt32(1180);
                }
            }
            // The layout behaviors, stored user layout and help image are applied in this order,
            // before validation and button setup.
            ApplyLayoutBehaviors(form, ControlSequenceHolder.Value);
            ApplyUserConfiguration(form);
            LoadImage(form, helpUrl);
            ValidatableForm validatableForm = form as ValidatableForm;
            if (validatableForm != null)
            {
                validatableForm.HelpUrl = helpUrl;
                validatableForm.SetupValidation();
            }
            // The state object carries the input box and its control into the Shown handler, which
            // places the logo only once the form is displayed.
            state.InputBox = (form as XtraInputBoxForm);
            if (state.InputBox != null)
            {
                // The editor is preferred, with ActiveControl as the fallback; if neither is a
                // Control, no Shown handler is attached.
                state.TargetControl = ((state.InputBox.Editor ?? state.InputBox.ActiveControl) as Control);
                if (state.TargetControl != null)
                {
                    form.Shown += (new EventHandler(state.PlaceLogoBesideControl));
                }
            }
            else if (setupButtons)
            {
                // Reached only for forms that are not input boxes and only when setupButtons is
                // true.
                ConfigurationFormAction configurationFormAction = ConfigurationFormAction.FindConfigurationForm(form);
                configurationFormAction.ShowSaveButton = (ResourceData.ReadInt32(1192) != 0);
                configurationFormAction.ExportImportVisible = (ResourceData.ReadInt32(1196) != 0);
                configurationFormAction.SetupDialogButtons();
            }
            if (Tracing)
            {
                CreateImageBox(form);
            }
        }

        /// <summary>
        /// The title keeps the form's text unless it is empty. Otherwise it becomes the command
        /// name, or "" when the command is null. A null command also passes a null icon and a null
        /// help URL.
        /// </summary>
        public static void InitializeForm(this XtraForm form, ExternalCommandBase command, bool setupButtons = true)
        {
            XtraForm targetForm = form;
            string text = form.Text;
            string str;
            if (command == null)
            {
                str = null;
            }
            else
            {
                str = command.CommandName;
            }
            targetForm.Text = StringExtensions.DefaultIfEmpty(text, str ?? "");
            InitializeForm(form, (command != null) ? command.IconResource : null, (command != null) ? command.HelpUrl : null, setupButtons);
        }

        public static void InitializeForm(this XtraForm form, string title, XtraForm owner, bool setupButtons = true)
        {
            // The owner is set before delegating, so the icon fallback can use the owner's icon.
            // The help URL is taken from the owner only when the owner is a ValidatableForm.
            form.Owner = owner;
            if (title != null)
            {
                form.Text = title;
            }
            XtraForm targetForm = form;
            ValidatableForm validatableForm = owner as ValidatableForm;
            string helpUrl;
            if (validatableForm == null)
            {
                helpUrl = null;
            }
            else
            {
                helpUrl = validatableForm.HelpUrl;
            }
            InitializeForm(targetForm, (Stream)null, helpUrl, setupButtons);
        }

        private static void ApplyUserConfiguration(XtraForm form)
        {
            // A null load result becomes an empty collection. Entries are matched by the form's
            // Name, or by its Text when the Name is empty.
            FormLayoutState state = new FormLayoutState();
            state.Form = form;
            state.Configurations = (LibraryDataFactory.Load<UserFormConfigurations>(ConfigurationFilePath, ResourceData.ReadInt32(1200) != 0, ResourceData.ReadInt32(1204) != 0)) ?? new UserFormConfigurations();
            state.ConfigKey = StringExtensions.DefaultIfEmpty(state.Form.Name, state.Form.Text);
            state.Configuration = state.Configurations.Data.FirstOrDefault(new Func<UserFormConfigurationData, bool>(state.MatchesConfiguration));
            if (state.Configuration != null)
            {
                // The layout and splitter steps run through RetryHelper with configured counts.
                // Splitters are applied only when the entry stores any.
                RetryHelper.TryExecute(new Action(state.ApplyLayout), (Action<Exception>)null, (Action)null, ResourceData.ReadInt32(1208), ResourceData.ReadInt32(1212));
                if (state.Configuration.SplitContainers.Any<SplitContainerControlData>())
                {
                    RetryHelper.TryExecute(new Action(state.ApplySplitters), (Action<Exception>)null, (Action)null, ResourceData.ReadInt32(1216), ResourceData.ReadInt32(1220));
                }
            }
            else
            {
                // With no match, a blank entry is appended, so SaveLayoutOnClose always has an
                // entry to fill. AppendItem plus ToArray rebuilds the array instead of changing it
                // in place.
                state.Configuration = new UserFormConfigurationData();
                state.Configurations.Data = EnumerableExtensions.AppendItem(state.Configurations.Data, state.Configuration).ToArray<UserFormConfigurationData>();
            }
            // The entry is written back when the form closes, so the layout is saved only if the
            // form is closed.
            state.Form.FormClosed += (new FormClosedEventHandler(state.SaveLayoutOnClose));
        }

        /// <summary>
        /// Every GridView of every GridControl found in the panel gets the cached
        /// HookGridViewEvents delegate. The panel then receives the same layout behaviors and help
        /// image as a form.
        /// </summary>
        public static void ConfigureGrids(this DockablePanelBase panel, string helpUrl)
        {
            foreach (GridControl gridControl in ControlFinder.GetControls(panel, ResourceData.ReadInt32(1224) != 0).OfType<GridControl>())
            {
                SequenceIterators.ForEach(gridControl.Views.OfType<GridView>(), (CachedDelegates.GridViewConfigurer ?? (CachedDelegates.GridViewConfigurer = new Action<GridView>(CachedDelegates.Instance.HookGridViewEvents))));
            }
            ApplyLayoutBehaviors(panel, ControlSequenceHolder.Value);
            LoadImage(panel, helpUrl);
        }
    }
}
