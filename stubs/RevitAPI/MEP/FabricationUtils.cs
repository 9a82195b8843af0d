// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>How a fabrication job is saved. The files name it from Autodesk.Revit.DB, so it stands there.</summary>
    public class FabricationSaveJobOptions
    {
        public FabricationSaveJobOptions(bool includeTaps)
        {
            IncludeTaps = includeTaps;
        }

        public bool IncludeTaps { get; }
    }

    public static class FabricationUtils
    {
        /// <summary>Writes the fabrication parts of the list to a piping component file: one COMPONENT block a part, with its end points.</summary>
        public static void ExportToPCF(Document document, IList<ElementId> ids, string filename)
        {
            var lines = new List<string> { "ISOGEN-FILES ISOGEN.FLS", "UNITS-BORE INCH", "UNITS-CO-ORDS INCH" };
            foreach (FabricationPart part in ids.Select(document.GetElement).OfType<FabricationPart>())
            {
                lines.Add("COMPONENT " + part.Id);
                lines.Add("    ITEM-DESCRIPTION " + part.ProductName);
                foreach (Connector connector in part.ConnectorManager.Connectors)
                {
                    XYZ p = connector.Origin.Multiply(12.0);
                    lines.Add(System.FormattableString.Invariant($"    END-POINT {p.X:0.###} {p.Y:0.###} {p.Z:0.###} {connector.Radius * 24.0:0.###}"));
                }
            }

            System.IO.File.WriteAllLines(filename, lines);
        }
    }
}
