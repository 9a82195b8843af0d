using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;

namespace alleBex.Core.Revit.UI
{
	internal sealed class LogoGraphic : DevExpress.XtraEditors.XtraUserControl
	{
		public LogoGraphic()
		{
			InitializeComponent();
			this.LogoPictureEdit.Image = ReflectionExtensions.ToBitmap(
				ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "Resources.LogoGraphic.png"));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoGraphic));
			this.ContainerPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.LogoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.ContainerPanelControl)).BeginInit();
			this.ContainerPanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ContainerPanelControl
			// 
			this.ContainerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ContainerPanelControl.Controls.Add(this.LogoPictureEdit);
			resources.ApplyResources(this.ContainerPanelControl, "ContainerPanelControl");
			this.ContainerPanelControl.Name = "ContainerPanelControl";
			// 
			// LogoPictureEdit
			// 
			resources.ApplyResources(this.LogoPictureEdit, "LogoPictureEdit");
			this.LogoPictureEdit.Name = "LogoPictureEdit";
			this.LogoPictureEdit.Properties.AllowFocused = false;
			this.LogoPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.LogoPictureEdit.Properties.Appearance.Options.UseBackColor = true;
			this.LogoPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.LogoPictureEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.LogoPictureEdit.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			this.LogoPictureEdit.Properties.ShowMenu = false;
			this.LogoPictureEdit.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
			this.LogoPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			// 
			// LogoGraphic
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ContainerPanelControl);
			this.Name = "LogoGraphic";
			((System.ComponentModel.ISupportInitialize)(this.ContainerPanelControl)).EndInit();
			this.ContainerPanelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PanelControl ContainerPanelControl;
		private DevExpress.XtraEditors.PictureEdit LogoPictureEdit;
	}
}
