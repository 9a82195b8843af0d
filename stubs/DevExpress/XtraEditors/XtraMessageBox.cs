// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum MessageBeepSound
    {
        None,
    }

    /// <summary>The form of a message box, as handlers of Showing see it.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        private readonly Dictionary<DialogResult, SimpleButton> buttons = new Dictionary<DialogResult, SimpleButton>();
        private readonly FlowLayoutPanel buttonPanel;
        private readonly Label messageLabel;

        public XtraMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
            messageLabel = new Label { AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 0, 0, 12) };
            buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            layout.Controls.Add(messageLabel);
            Content = new Panel { AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(Content);
            DoNotShowAgainCheckBox = new CheckBox { AutoSize = true, Text = "Do not show this message again", Visible = false };
            layout.Controls.Add(DoNotShowAgainCheckBox);
            layout.Controls.Add(buttonPanel);
            Controls.Add(layout);
        }

        /// <summary>The buttons by the result each gives; null for a result the box does not offer.</summary>
        public IReadOnlyDictionary<DialogResult, SimpleButton> Buttons => buttons;

        internal Panel Content { get; }

        internal CheckBox DoNotShowAgainCheckBox { get; }

        internal void Setup(XtraMessageBoxArgs args)
        {
            Text = args.Caption ?? string.Empty;
            messageLabel.Text = args.Text ?? string.Empty;
            if (args.Icon != null)
            {
                Icon = args.Icon;
            }

            DoNotShowAgainCheckBox.Visible = args.DoNotShowAgainCheckBoxVisible;
            DialogResult[] results = args.Buttons != null && args.Buttons.Length > 0 ? args.Buttons : new[] { DialogResult.OK };
            foreach (DialogResult result in results.Reverse())
            {
                var button = new SimpleButton { Text = result.ToString(), DialogResult = result, AutoSize = true };
                buttons[result] = button;
                buttonPanel.Controls.Add(button);
            }

            int index = Math.Max(0, Math.Min(results.Length - 1, args.DefaultButtonIndex));
            AcceptButton = buttons[results[index]];
            if (buttons.TryGetValue(DialogResult.Cancel, out SimpleButton cancel))
            {
                CancelButton = cancel;
            }

            if (args.AutoCloseOptions.Delay > 0)
            {
                DialogResult defaultResult = results[index];
                var timer = new Timer { Interval = args.AutoCloseOptions.Delay };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    DialogResult = defaultResult;
                };
                Shown += (sender, e) => timer.Start();
                FormClosed += (sender, e) => timer.Dispose();
            }
        }
    }

    /// <summary>The form of an input box.</summary>
    public class XtraInputBoxForm : XtraMessageBoxForm
    {
        /// <summary>The editor the answer is given in.</summary>
        public Control Editor { get; internal set; }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraMessageBoxForm form)
        {
            Form = form;
        }

        public XtraMessageBoxForm Form { get; }

        /// <summary>The form's buttons by result; a result the box does not offer gives null.</summary>
        public ButtonsIndexer Buttons => new ButtonsIndexer(Form);

        public sealed class ButtonsIndexer
        {
            private readonly XtraMessageBoxForm form;

            internal ButtonsIndexer(XtraMessageBoxForm form)
            {
                this.form = form;
            }

            public SimpleButton this[DialogResult result] => form.Buttons.TryGetValue(result, out SimpleButton button) ? button : null;
        }
    }

    public class XtraMessageBoxClosedArgs : EventArgs
    {
        public XtraMessageBoxClosedArgs(DialogResult result, bool visible)
        {
            Result = result;
            Visible = visible;
        }

        public DialogResult Result { get; }

        /// <summary>Whether the box is to be shown again (false when "do not show again" was ticked).</summary>
        public bool Visible { get; }
    }

    /// <summary>What a message box shows and how.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs()
        {
        }

        public XtraMessageBoxArgs(
            UserLookAndFeel lookAndFeel,
            IWin32Window owner,
            string text,
            string caption,
            DialogResult[] buttons,
            Icon icon,
            int defaultButtonIndex,
            DefaultBoolean allowHtmlText,
            MessageBeepSound beepSound)
        {
            LookAndFeel = lookAndFeel;
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
            AllowHtmlText = allowHtmlText;
            BeepSound = beepSound;
        }

        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public event EventHandler<XtraMessageShowingArgs> Showing;

        public event EventHandler<XtraMessageBoxClosedArgs> Closed;

        public UserLookAndFeel LookAndFeel { get; set; }

        public IWin32Window Owner { get; set; }

        public string Text { get; set; }

        public string Caption { get; set; }

        public DialogResult[] Buttons { get; set; }

        public Icon Icon { get; set; }

        public int DefaultButtonIndex { get; set; }

        public DefaultBoolean AllowHtmlText { get; set; }

        public MessageBeepSound BeepSound { get; set; }

        public bool DoNotShowAgainCheckBoxVisible { get; set; }

        /// <summary>When the box closes by itself with its default button; a delay of 0 keeps it open.</summary>
        public AutoCloseOptions AutoCloseOptions { get; } = new AutoCloseOptions();

        internal void RaiseShowing(XtraMessageBoxForm form) => Showing?.Invoke(this, new XtraMessageShowingArgs(form));

        internal void RaiseClosed(DialogResult result, bool visible) => Closed?.Invoke(this, new XtraMessageBoxClosedArgs(result, visible));
    }

    /// <summary>How a message box closes by itself: after Delay milliseconds (0: never), with its default button.</summary>
    public class AutoCloseOptions
    {
        public int Delay { get; set; }

        /// <summary>Whether the default button counts the time down.</summary>
        public bool ShowTimerOnDefaultButton { get; set; }
    }

    /// <summary>Message boxes.</summary>
    public static class XtraMessageBox
    {
        /// <summary>Shows a box made from the arguments (its handlers see the form first) and gives the button pressed.</summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new XtraMessageBoxForm())
            {
                form.Setup(args);
                args.RaiseShowing(form);
                DialogResult result = form.ShowDialog(args.Owner);
                args.RaiseClosed(result, !form.DoNotShowAgainCheckBox.Checked);
                return result;
            }
        }
    }

    /// <summary>What an input box asks and the editor it asks with.</summary>
    public class XtraInputBoxArgs : XtraMessageBoxArgs
    {
        public XtraInputBoxArgs()
        {
            Buttons = new[] { DialogResult.OK, DialogResult.Cancel };
        }

        public XtraInputBoxArgs(IWin32Window owner, string prompt, string caption, object defaultResponse)
            : this()
        {
            Owner = owner;
            Prompt = prompt;
            Caption = caption;
            DefaultResponse = defaultResponse;
        }

        public XtraInputBoxArgs(
            UserLookAndFeel lookAndFeel,
            IWin32Window owner,
            string text,
            string caption,
            DialogResult[] buttons,
            Icon icon,
            int defaultButtonIndex,
            DefaultBoolean allowHtmlText,
            MessageBeepSound beepSound)
            : base(lookAndFeel, owner, text, caption, buttons ?? new[] { DialogResult.OK, DialogResult.Cancel }, icon, defaultButtonIndex, allowHtmlText, beepSound)
        {
        }

        /// <summary>The text above the editor (the message text).</summary>
        public string Prompt
        {
            get => Text;
            set => Text = value;
        }

        public object DefaultResponse { get; set; }

        /// <summary>The editor the answer is typed or chosen in; a text editor when none is set.</summary>
        public BaseEdit Editor { get; set; }
    }

    /// <summary>Boxes that ask for a value.</summary>
    public static class XtraInputBox
    {
        /// <summary>Shows the box; gives the editor's value when OK is pressed, otherwise null.</summary>
        public static object Show(XtraInputBoxArgs args)
        {
            BaseEdit editor = args.Editor ?? new TextEdit();
            editor.EditValue = args.DefaultResponse;
            var control = (Control)editor;
            using (var form = new XtraInputBoxForm())
            {
                form.Setup(args);
                control.Dock = DockStyle.Top;
                control.Width = 300;
                form.Content.Controls.Add(control);
                form.Editor = control;
                args.RaiseShowing(form);
                DialogResult result = form.ShowDialog(args.Owner);
                form.Content.Controls.Remove(control);
                args.RaiseClosed(result, true);
                return result == DialogResult.OK ? editor.EditValue : null;
            }
        }
    }
}
