/*
 * Shows a short-lived DevExpress alert through a hidden, topmost 1x1 host form. ShowNotification
 * keeps the subject, body, image and click action in a PopupContext, and that context's handlers
 * do the work. The form's Load event passes the alert to AlertControl and then closes the host.
 * AlertClick runs the caller's action, and a WinForms timer set two seconds past the alert delay
 * disposes the form and itself. The timer lives in the form's components container, so disposing
 * the form releases it as well.
 */
using DevExpress.XtraBars.Alerter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alleBex.Core.Revit.UI
{
    sealed class NotificationPopup : ValidatableForm
    {
        private System.ComponentModel.IContainer components;
        DevExpress.XtraBars.Alerter.AlertControl AlertControl;

        /// <summary>
        /// Private, so every instance comes from ShowNotification, which wires up the handlers the
        /// form relies on.
        /// </summary>
        private NotificationPopup()
        {
            InitializeComponent();

            WindowState = System.Windows.Forms.FormWindowState.Normal;
            TopMost = true;
        }
        public static void ShowNotification(string subject, string body, Action onClick, Image image = null, int timeout = 10)
        {
            var windowClass = new PopupContext();

            windowClass.subject = subject;
            windowClass.body = body;
            windowClass.image = image;
            windowClass.onClick = onClick;

            windowClass.dialog = new NotificationPopup();
            windowClass.dialog.Load += windowClass.OnDialogShown;
            // Alert delay in milliseconds: a timeout of 10 gives 10000.
            windowClass.dialog.AlertControl.AutoFormDelay = (int)TimeSpan.FromSeconds(timeout).TotalMilliseconds;
            windowClass.dialog.AlertControl.AlertClick += windowClass.OnAlertClick;
            windowClass.dialog.FormBorderStyle = FormBorderStyle.FixedToolWindow;

            windowClass.autoClose = new Timer(windowClass.dialog.components);
            // Runs two seconds longer than the alert, so a timeout of 10 gives 12000 ms and
            // cleanup comes after the alert's own delay.
            windowClass.autoClose.Interval = (int)TimeSpan.FromSeconds(timeout +2).TotalMilliseconds;
            windowClass.autoClose.Tick += windowClass.OnAutoCloseTick;
            windowClass.autoClose.Start();
            // All handlers are attached before Show, because showing the form raises Load and so
            // calls OnDialogShown.
            windowClass.dialog.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// components owns AlertControl, so Dispose releases it too; the 1x1 client size and the
        /// missing taskbar entry keep the host form out of sight.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AlertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        internal sealed class PopupContext
        {
            public NotificationPopup dialog;
            public string subject;
            public string body;
            public Image image;
            public Action onClick;
            public Timer autoClose;

            internal void OnDialogShown(object sender, EventArgs e)
            {
                this.dialog.AlertControl.Show(this.dialog, this.subject, this.body, null, this.image, null, true);
                this.dialog.Close();
            }

            internal void OnAlertClick(object sender, AlertClickEventArgs e)
            {
                Action alertClickParams = this.onClick;
                // When onClick is null, a click on the alert does nothing.
                if (alertClickParams == null) return;
                alertClickParams();
            }

            internal void OnAutoCloseTick(object sender, EventArgs e)
            {
                this.dialog.Dispose();
                this.autoClose.Dispose();
            }
        }
    }
}
