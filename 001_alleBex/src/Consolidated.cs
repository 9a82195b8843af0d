#region Namespaces
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;

using alleBexMechanical.Properties;

#endregion
namespace alleBex
{
    /// <summary>
    /// Internal contract that pairs a readiness check with an integer Width and Height.
    /// </summary>
    internal interface IMetricSource
    {
        /// <summary>
        /// The interface sets no order between calling this and reading Width or Height.
        /// </summary>
        bool IsReady();
        int Width { get; }
        int Height { get; }
    }

    /// <summary>
    /// Internal contract for a named color whose text value can be changed while Color stays
    /// read-only.
    /// </summary>
    internal interface IColorSetting
    {
        string Name { get; }
        /// <summary>
        /// This is the only member with a setter, so writes go through this text rather than
        /// through Color.
        /// </summary>
        string ColorValue { get; set; }
        /// <summary>
        /// The name is fully qualified because System.Drawing and System.Windows.Media are both
        /// imported and each defines Color, so a bare Color would be ambiguous.
        /// </summary>
        System.Drawing.Color Color { get; }
    }
}
