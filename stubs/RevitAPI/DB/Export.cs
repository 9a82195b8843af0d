// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// This enum and the other empty ones in this file have no members here. Revit defines named
    /// values for each.
    /// </summary>
    public enum ACADVersion
    {
    }

    public enum ACAObjectPreference
    {
    }

    public enum ColorDepthType
    {
    }

    public enum DWFImageQuality
    {
    }

    public enum ExportColorMode
    {
    }

    public enum ExportPaperFormat
    {
    }

    public enum ExportUnit
    {
    }

    public enum IFCVersion
    {
    }

    public enum LineScaling
    {
    }

    public enum NavisworksCoordinates
    {
    }

    public enum NavisworksParameters
    {
    }

    public enum PageOrientationType
    {
        Portrait = 0,
        Landscape = 1,
        Auto = 2,
    }

    public enum PropOverrideMode
    {
    }

    public enum RasterQualityType
    {
    }

    public enum SolidGeometry
    {
    }

    public enum TextTreatment
    {
    }

    /// <summary>The options the AutoCAD formats (DWG, DXF) share.</summary>
    public class ACADExportOptions
    {
        public bool SharedCoords { get; set; }
    }

    public class DWGExportOptions : ACADExportOptions
    {
        public bool MergedViews { get; set; }
    }

    public class DXFExportOptions : ACADExportOptions
    {
    }

    public class PDFExportOptions
    {
        public string FileName { get; set; }

        public bool Combine { get; set; }

        public ExportPaperFormat PaperFormat { get; set; }

        public PageOrientationType PaperOrientation { get; set; }

        public ColorDepthType ColorDepth { get; set; }

        public RasterQualityType RasterQuality { get; set; }

        public int ZoomPercentage { get; set; } = 100;
    }

    public class DWFExportOptions
    {
        public ExportPaperFormat PaperFormat { get; set; }

        public bool Landscape { get; set; }

        public DWFImageQuality ImageQuality { get; set; }

        public bool CropBoxVisible { get; set; }

        public bool ExportingAreas { get; set; }

        public bool ExportObjectData { get; set; }

        public bool ExportTexture { get; set; }
    }

    public class IFCExportOptions
    {
        public IFCVersion FileVersion { get; set; }

        public int SpaceBoundaryLevel { get; set; }

        public bool AllowWallSplitting { get; set; }

        public bool ExportBaseQuantities { get; set; }
    }

    public class NavisworksExportOptions
    {
        public bool ConvertElementProperties { get; set; }

        public bool ConvertLights { get; set; }

        public bool ConvertLinkedCADFormats { get; set; }

        public NavisworksCoordinates Coordinates { get; set; }

        public bool DivideFileIntoLevels { get; set; }

        public bool ExportElementIds { get; set; }

        public bool ExportLinks { get; set; }

        public bool ExportParts { get; set; }

        public bool ExportRoomAsAttribute { get; set; }

        public bool ExportRoomGeometry { get; set; }

        public bool ExportUrlParameters { get; set; }

        public double FacetingFactor { get; set; }

        public bool FindMissingMaterials { get; set; }

        public NavisworksParameters Parameters { get; set; }
    }

    public class SaveAsOptions
    {
        public bool OverwriteExistingFile { get; set; }
    }

    /// <summary>
    /// This stub has no Visible member. Revit's PrintRange has Current, Visible and Select.
    /// </summary>
    public enum PrintRange
    {
        Current = 0,
        Select = 2,
    }

    /// <summary>The print settings of a document and its named view and sheet sets.</summary>
    public class PrintManager
    {
        internal PrintManager(Document document)
        {
            ViewSheetSetting = new ViewSheetSetting(document);
        }

        public PrintRange PrintRange { get; set; } = PrintRange.Current;

        public ViewSheetSetting ViewSheetSetting { get; }
    }

    public class ViewSheetSetting
    {
        private readonly Document document;

        internal ViewSheetSetting(Document document)
        {
            this.document = document;
        }

        public InSessionViewSheetSet CurrentViewSheetSet { get; } = new InSessionViewSheetSet();

        /// <summary>Stores the current set as a named view and sheet set in the document.</summary>
        public bool SaveAs(string newName)
        {
            var set = new ViewSheetSet { Name = newName, Views = new ViewSet() };
            foreach (View view in CurrentViewSheetSet.Views)
            {
                set.Views.Insert(view);
            }

            document.AddElement(set);
            return true;
        }
    }

    public interface IViewSheetSet
    {
        ViewSet Views { get; set; }
    }

    public class InSessionViewSheetSet : IViewSheetSet
    {
        public ViewSet Views { get; set; } = new ViewSet();
    }
}
