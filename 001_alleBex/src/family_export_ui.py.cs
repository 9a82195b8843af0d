/*
 * Declares a generic contract for making and processing item arrays, and a two-state flag.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon; 
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex {
    internal interface IItemStore<ElementType2> {
        ElementType2[] CreateItems(int count);
        void ProcessItems(ElementType2[] items);
    }

    /// <summary>
    /// Disabled is zero, so a default StatusFlag reads Disabled.
    /// </summary>
    internal enum StatusFlag {
        Disabled,

        Enabled
    }
}
