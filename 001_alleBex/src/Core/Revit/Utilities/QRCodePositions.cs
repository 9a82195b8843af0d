using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.XtraEditors;
using System;
using System.Windows.Media.Media3D;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// Defines the different QR Code positions
    /// </summary>
    [Serializable]
    public enum QRCodePositions
    { TopLeft, BottomLeft, TopRight, BottomRight }
}
