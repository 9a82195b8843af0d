/*
 * A DevExpress grid control with five columns for element type rows. It also owns a binding list
 * of `ElementTypeViewData`, which two helpers configure with stored flags before
 * `InitializeComponent` runs.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal sealed class FamilyPlacementControl : DevExpress.XtraEditors.XtraUserControl
{
	private IContainer components;
	internal GridColumn FamilyNameColumn;
	internal GridColumn FamilyTypeColumn;
	internal GridColumn DisplayNameColumn;
	internal GridColumn GroupColumn;
	internal GridColumn PreferredJunctionTypeColumn;
	internal DevExpress.XtraGrid.GridControl TypeGridControl;
	internal GridView TypeGridView;

	public FamilyPlacementControl()
	{
		BindingList<ElementTypeViewData> bindingList = new BindingList<ElementTypeViewData>();
		HolderKiloTwo.Invoke(bindingList, ResourceData.ReadInt32(7456) != 0);
		Holder616.Invoke(bindingList, ResourceData.ReadInt32(7460) != 0);
		this.Data = bindingList;
		this.InitializeComponent();
	}

		public BindingList<ElementTypeViewData> Data { get; }

		/// <summary>
		/// Frees designer components only on an explicit dispose, not from the finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
{
	if (disposing && this.components != null)
	{
		this.components.Dispose();
	}
	base.Dispose(disposing);
}

/// <summary>
/// Control and view stay in BeginInit, and layout stays suspended, until all columns and resources
/// are set. The junction column gets a name but no resources.
/// </summary>
private void InitializeComponent()
{
	ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FamilyPlacementControl));
	this.TypeGridControl = new global::DevExpress.XtraGrid.GridControl();
	this.TypeGridView = new global::DevExpress.XtraGrid.Views.Grid.GridView();
	this.FamilyNameColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
	this.FamilyTypeColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
	this.DisplayNameColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
	this.GroupColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
	this.PreferredJunctionTypeColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
	((global::System.ComponentModel.ISupportInitialize)this.TypeGridControl).BeginInit();
	((global::System.ComponentModel.ISupportInitialize)this.TypeGridView).BeginInit();
	base.SuspendLayout();
	componentResourceManager.ApplyResources(this.TypeGridControl, StringResource.ReadString(44489));
	this.TypeGridControl.EmbeddedNavigator.Margin = (Padding)componentResourceManager.GetObject(StringResource.ReadString(44520));
	this.TypeGridControl.MainView = this.TypeGridView;
	this.TypeGridControl.Name = StringResource.ReadString(44489);
	BaseView[] array = new BaseView[ResourceData.ReadInt32(7412)];
	array[ResourceData.ReadInt32(7416)] = this.TypeGridView;
	this.TypeGridControl.ViewCollection.AddRange(array);
	GridColumn[] array2 = new GridColumn[ResourceData.ReadInt32(7420)];
	array2[ResourceData.ReadInt32(7424)] = this.FamilyNameColumn;
	array2[ResourceData.ReadInt32(7428)] = this.FamilyTypeColumn;
	array2[ResourceData.ReadInt32(7432)] = this.DisplayNameColumn;
	array2[ResourceData.ReadInt32(7436)] = this.GroupColumn;
	array2[ResourceData.ReadInt32(7440)] = this.PreferredJunctionTypeColumn;
	this.TypeGridView.Columns.AddRange(array2);
	SingletonHolder0212.Invoke(this.TypeGridView, ResourceData.ReadInt32(7444));
	this.TypeGridView.GridControl = this.TypeGridControl;
	this.TypeGridView.Name = StringResource.ReadString(44601);
	componentResourceManager.ApplyResources(this.FamilyNameColumn, StringResource.ReadString(44626));
	this.FamilyNameColumn.Name = StringResource.ReadString(44626);
	componentResourceManager.ApplyResources(this.FamilyTypeColumn, StringResource.ReadString(44659));
	this.FamilyTypeColumn.Name = StringResource.ReadString(44659);
	componentResourceManager.ApplyResources(this.DisplayNameColumn, StringResource.ReadString(44692));
	this.DisplayNameColumn.Name = StringResource.ReadString(44692);
	componentResourceManager.ApplyResources(this.GroupColumn, StringResource.ReadString(44727));
	this.GroupColumn.Name = StringResource.ReadString(44727);
	this.PreferredJunctionTypeColumn.Name = StringResource.ReadString(44750);
	base.AutoScaleMode = (AutoScaleMode)ResourceData.ReadInt32(7448);
	base.Controls.Add(this.TypeGridControl);
	componentResourceManager.ApplyResources(this, StringResource.ReadString(19275));
	base.Name = StringResource.ReadString(44805);
	((global::System.ComponentModel.ISupportInitialize)this.TypeGridControl).EndInit();
	((global::System.ComponentModel.ISupportInitialize)this.TypeGridView).EndInit();
	base.ResumeLayout(ResourceData.ReadInt32(7452) != 0);
}
	}
}
