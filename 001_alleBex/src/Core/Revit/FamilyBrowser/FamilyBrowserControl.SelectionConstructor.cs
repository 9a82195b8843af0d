/*
 * Sets up the family browser's filter combo boxes for category, subcategory and manufacturer. Each
 * box gets a match test that reads its checked values on every call and a function that picks the
 * matching field from a family item. The constructor wires every box's value change to
 * ControlLoaded.
 */
using System;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.FamilyBrowser
{

  internal partial class FamilyBrowserControl : DockablePanelBase
  {
    internal FamilyBrowserControl()
    {
      // This must run before the array is built, because the tuples capture the combo box field
      // values as they are at that moment.
      InitializeComponent();

      ( CheckedComboBoxEdit ComboBox, Predicate<FamilyItem> Selector,
        Func<FamilyItem, string> ValueSelector )[] selectionsData =
      [
        ( CategoryCheckedComboBoxEdit,
          item => EnumerableExtensions.IsIn( item.Category, GetCheckedItemValues( CategoryCheckedComboBoxEdit ) ),
          item => item.Category ),
        ( SubCategoryCheckedComboBoxEdit,
          item => EnumerableExtensions.IsIn( item.SubCategory, GetCheckedItemValues( SubCategoryCheckedComboBoxEdit ) ),
          item => item.SubCategory ),
        ( ManufacturerCheckedComboBoxEdit,
          item => EnumerableExtensions.IsIn( item.Manufacturer, GetCheckedItemValues( ManufacturerCheckedComboBoxEdit ) ),
          item => item.Manufacturer )
      ];

      foreach ( var selection in selectionsData )
      {
        // Changing the checked values in any of the three boxes triggers the same handler.
        selection.ComboBox.EditValueChanged += ControlLoaded;
      }
    }
  }
}
