/*
 * Adds small picture buttons to a form or dockable panel, and applies DevExpress styles and
 * behaviours to controls. LoadImage binds one PictureBoxFactory to the parent and asks it for a
 * button for each feature the parent supports: help, validate-and-close or refresh, submit, and
 * configuration import. Most button actions close over a small state object that holds the parent
 * cast to ValidatableForm. ApplyLayoutBehaviors collects a control tree once and dispatches by
 * control type. The remaining extensions set fixed styles, turn off bar customization, register
 * editor types and read key state for a Revit document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;
using Key = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        private static void LoadImage(Control parent, string imagePath)
        {
            PictureBoxFactory pictureFactory = new PictureBoxFactory();
            pictureFactory.ImagePath = imagePath;
            pictureFactory.Parent = parent;
            // Offset is set before any CreatePictureEdit call, so every button created below is
            // made with it.
            pictureFactory.Offset = ResourceData.ReadInt32(1228);
            // With a null or empty path only the help button and its HelpRequested hook are
            // skipped; the other buttons are still considered.
            if (!string.IsNullOrEmpty(pictureFactory.ImagePath))
            {
                HelpRequestHandler helpHandler = new HelpRequestHandler();
                helpHandler.PictureFactory = pictureFactory;
                // The help button's action releases the factory's image instead of calling the
                // help handler.
                helpHandler.PictureFactory.CreatePictureEdit(StringResource.ReadString(4209), null, new Action(helpHandler.PictureFactory.ReleaseImage));
                // HelpRequested is subscribed only when the parent is an XtraForm, so a panel
                // parent gets the button without the hook.
                helpHandler.Form = helpHandler.PictureFactory.Parent as XtraForm;
                if (helpHandler.Form != null)
                    helpHandler.Form.HelpRequested += new HelpEventHandler(helpHandler.OnHelpRequested);
            }
            ToolbarState toolbarState = new ToolbarState();
            toolbarState.Form = pictureFactory.Parent as ValidatableForm;
            Action action;
            // An enabled ValidatableForm gets validate-and-close, and an enabled DockablePanelBase
            // gets refresh. A disabled ValidatableForm does not fall through to the panel branch,
            // so it gets neither button.
            if (toolbarState.Form != null)
            {
                action = toolbarState.Form.IsEnabled ? new Action(toolbarState.ValidateAndClose) : null;
            }
            else
            {
                DockablePanelBase panel = pictureFactory.Parent as DockablePanelBase;
                action = panel != null && panel.IsEnabled ? new Action(panel.RefreshContent) : null;
            }
            if (action != null)
                pictureFactory.CreatePictureEdit(StringResource.ReadString(4252), null, action);
            ValidationState validationState = new ValidationState();
            validationState.Form = pictureFactory.Parent as ValidatableForm;
            // A submit button needs a ValidatableForm with ShowSubmitButton set. The created edit
            // is stored back on the form as SubmitButton.
            Action submitAction = validationState.Form != null && validationState.Form.ShowSubmitButton ? new Action(validationState.RefreshForm) : null;
            if (submitAction != null)
            {
                ValidatableForm validatableForm = pictureFactory.Parent as ValidatableForm;
                if (validatableForm != null)
                    validatableForm.SubmitButton = pictureFactory.CreatePictureEdit(ValidatableForm.SubmitImageName, new ConfigureSelectionCommand().CommandName, submitAction);
            }
            FormState2 windowState = new FormState2();
            windowState.Form = pictureFactory.Parent as ValidatableForm;
            if (windowState.Form != null)
            {
                // Takes the first interface of the parent that passes both IsBrowsable and
                // IsEditableType, then its first generic argument. The import button is offered
                // only when that argument is assignable to the type from LinkedTypeHandleProvider,
                // so a non-generic match adds nothing.
                Type genericInterface = ((IEnumerable<Type>)pictureFactory.Parent.GetType().GetInterfaces()).Where<Type>(CachedDelegates.Instance.IsBrowsable).FirstOrDefault<Type>(CachedDelegates.Instance.IsEditableType);
                Type argumentType = genericInterface?.GetGenericArguments().FirstOrDefault<Type>();
                if (argumentType != null && Type.GetTypeFromHandle(LinkedTypeHandleProvider.GetTypeHandle()).IsAssignableFrom(argumentType))
                    pictureFactory.CreatePictureEdit(StringResource.ReadString(4289), new ConfigurationExchangeCommand().CommandName, new Action(windowState.ImportConfigurations));
            }
        }

        /// <summary>
        /// Sizes the box to its embedded image and aligns it with the parent's right edge. For
        /// example, a 24-pixel-wide image on a 300-wide parent gets Left 276. It is added to the
        /// parent before Top and Left are set, then brought in front of its siblings.
        /// </summary>
        private static PictureEdit CreateImageBox(Control parent)
        {
            PictureEdit pictureEdit = new PictureEdit();
            pictureEdit.Anchor = (AnchorStyles)ResourceData.ReadInt32(1232);
            pictureEdit.Image = Image.FromStream(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(4352)));
            pictureEdit.BorderStyle = (BorderStyles)ResourceData.ReadInt32(1236);
            pictureEdit.BackColor = parent.BackColor;
            pictureEdit.Properties.SizeMode = (PictureSizeMode)ResourceData.ReadInt32(1240);
            pictureEdit.Size = pictureEdit.Image.Size;
            parent.Controls.Add((Control)pictureEdit);
            pictureEdit.Top = ResourceData.ReadInt32(1244);
            pictureEdit.Left = parent.Size.Width - pictureEdit.Image.Width;
            pictureEdit.BringToFront();
            return pictureEdit;
        }

        public static void ApplyDefaultStyle(this PictureEdit pictureEdit)
        {
            pictureEdit.BackColor = Color.Transparent;
            pictureEdit.Image = ReflectionExtensions.ToBitmap(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(4405)));
        }

        public static void ApplyTextStyle(this TextEdit textEdit)
        {
            // Rounds the current size to a whole number using Math.Round's default to-even rule:
            // 8.25 becomes 8, 8.5 becomes 8 and 9.5 becomes 10.
            textEdit.Font = new Font(FontFamily.GenericMonospace, (float)Math.Round(textEdit.Font.Size));
            textEdit.BackColor = SystemColors.Control;
        }

        public static void ApplyLayoutBehaviors(
          this Control root,
          IEnumerable<Control> containedControls = null)
        {
            LayoutScope scope = new LayoutScope();
            scope.Parent = root;
            // With no list passed, the tree under root is collected with root included, using the
            // flag read here. The result is materialized once so the type filters below don't walk
            // the tree again.
            Control[] array = (containedControls != null ? containedControls : ControlFinder.DescendantsAndSelf(scope.Parent, ResourceData.ReadInt32(1248) != 0)).ToArray<Control>();
            array.OfType<XtraTabControl>().Accept<XtraTabControl>(new Action<XtraTabControl>(scope.ApplyTabColor));
            array.OfType<CheckedListBoxControl>().Accept<CheckedListBoxControl>(new Action<CheckedListBoxControl>(CachedDelegates.Instance.SetCheckedListBoxFlag));
            array.OfType<RadioGroup>().Accept<RadioGroup>(new Action<RadioGroup>(scope.ApplyBorderStyle));
            array.OfType<GridLookUpEdit>().Accept<GridLookUpEdit>(new Action<GridLookUpEdit>(CachedDelegates.Instance.HookLookUpSelection));
            // Each matching container gets its own LayoutHandler, kept alive by the Layout
            // subscription. Calling this again on the same tree subscribes a second handler.
            foreach (Control control in ((IEnumerable<Control>)array).Where<Control>(CachedDelegates.Instance.IsTextContainer))
            {
                LayoutHandler layoutHandler = new LayoutHandler();
                layoutHandler.Container = control;
                layoutHandler.Container.Layout += new LayoutEventHandler(layoutHandler.UpdateButtonVisibility);
            }
        }
    
        public static Color PrimaryColor => System.Drawing.SystemColors.ControlLight;

        public static Color SecondaryColor => Color.DarkGray;

        public static void ApplyBarSettings(this BarManager barManager)
        {
            // 0 != 0 is false, so HTML text, the toolbars popup, quick customization and moving
            // bars are all turned off.
            barManager.AllowHtmlText = 0 != 0;
            barManager.AllowShowToolbarsPopup = 0 != 0;
            barManager.AllowQuickCustomization = 0 != 0;
            barManager.AllowMoveBarOnToolbar = 0 != 0;
            barManager.Bars.Accept<Bar>(new Action<Bar>(CachedDelegates.Instance.SetBarVisibility));
        }

        internal static void InitializeRevitComponents()
        {
            AutoCompleteRepositoryItem.RegisterEditorType();
            RepositoryItemSelectionFilterEditButton.Register();
        }

        /// <summary>
        /// If either of the first two keys is down, a fixed value is returned whatever the setting.
        /// Otherwise the setting from SingletonHolder09610 decides between the third key's state
        /// and another fixed value.
        /// </summary>
        public static bool IsCommandKeyHeld(this UIDocument uidoc)
        {
            if (Keyboard.IsKeyDown((Key)ResourceData.ReadInt32(1268)) || Keyboard.IsKeyDown((Key)ResourceData.ReadInt32(1272)))
                return ResourceData.ReadInt32(1284) != 0;
            // Only when the current setting is true does the third key count.
            // Otherwise a fixed default is returned.
            if (SingletonHolder09610.GetCurrent().Value)
                return Keyboard.IsKeyDown((Key)ResourceData.ReadInt32(1276));
            return ResourceData.ReadInt32(1280) != 0;
        }
    }
}
