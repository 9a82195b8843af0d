/*
 * A DevExpress button editor whose edit value is a SelectionFilter. Clicking its button opens a
 * modal SelectionFilterDesigner, seeded with the current value and the repository item's filter,
 * title, categories and options. Depending on the dialog result, the designer's filter is written
 * back as the edit value.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

#nullable disable
namespace alleBex
{
  [ToolboxItem(true)]
  internal sealed class SelectionFilterButtonEdit : ButtonEdit
  {
    static SelectionFilterButtonEdit()
    {
      RepositoryItemSelectionFilterEditButton.Initialize();
    }

    public SelectionFilterButtonEdit() => RepositoryItemSelectionFilterEditButton.Initialize();

    internal SelectionFilter ActiveSelectionFilter
    {
      // The `as` cast yields null when EditValue is empty or holds something other than a
      // SelectionFilter.
      get => EditValue as SelectionFilter;
      set => EditValue = value;
    }

    /// <summary>
    /// Assigned text is discarded; the shown text is always recomputed by the repository item from
    /// the current EditValue.
    /// </summary>
    public override string Text
    {
      get => RepositoryItem.GetDisplayText(EditValue);
      set
      {
      }
    }

    [DefaultValue("")]
    public override string ToolTip { get; set; } = "";

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    internal RepositoryItemSelectionFilterEditButton RepositoryItem
    {
      get => base.Properties as RepositoryItemSelectionFilterEditButton;
    }

    public override string EditorTypeName
    {
      get => StringResource.ReadString(32038);
    }

    public override bool EnterMoveNextControl
    {
      get => ResourceData.ReadInt32(4732) != 0;
      set
      {
      }
    }

    protected override void InitializeDefault()
    {
      base.InitializeDefault();
      Holder10012.SetFlag(this, ResourceData.ReadInt32(4736) != 0);
    }

    protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
    {
      base.OnClickButton(buttonInfo);
      // A read-only editor still runs the base click handling but never opens the designer.
      if (Properties.ReadOnly)
        return;
      Form form = this.FindForm();
      if (form == null)
      {
        // Without a hosting form, opening is deferred to the subscription, and the lambda passes
        // the captured null form as the parent.
        Holder0744.GetDispatcher().Subscribe(StringResource.ReadString(32126), () => OpenDesigner(form));
      }
      else
      {
        OpenDesigner(form);
      }
    }

    private void OpenDesigner(Form parentForm)
    {
      using (SelectionFilterDesigner designer = new SelectionFilterDesigner(
        ActiveSelectionFilter,
        RepositoryItem.SelectionFilter,
        ResourceData.ReadInt32(98684) != 0,
        RepositoryItem.DesignerTitle,
        RepositoryItem.DesignerCategories,
        RepositoryItem.DesignerOptions))
      {
        // The icon falls back in order: the repository item's icon, then the parent form's
        // ICommandInfo icon, then a default stream; a null parent goes straight to the default.
        Stream icon = RepositoryItem.DesignerIcon;
        if (icon == null)
        {
          ICommandInfo commandInfo = parentForm as ICommandInfo;
          icon = commandInfo?.IconResource;
          if (icon == null)
            icon = new DefaultStreamFactory().DefaultIconStream;
        }
        // Unlike the icon, the text has no final default and may stay null.
        string text = RepositoryItem.DesignerText;
        if (text == null)
        {
          ICommandInfo commandInfo = parentForm as ICommandInfo;
          text = commandInfo?.Title;
        }
        ControlExtensions.InitializeForm(designer, icon, text, ResourceData.ReadInt32(98688) != 0);
        // Only this dialog result replaces the edit value; any other result leaves the filter
        // unchanged.
        if (designer.ShowDialog(parentForm) == (DialogResult) ResourceData.ReadInt32(98692))
          ActiveSelectionFilter = designer.CurrentFilter;
      }
    }
  }
}
