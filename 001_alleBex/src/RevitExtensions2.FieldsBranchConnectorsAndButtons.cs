/*
 * Extension methods that turn index-based Revit APIs into lazy sequences: schedule fields, an
 * element's branch connectors, and fabrication buttons. Every method uses yield, so no work runs
 * until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        public static IEnumerable<ScheduleField> GetAll(this ScheduleDefinition scheduleDefinition)
        {
            // The count is read once, before the loop starts.
            int count = scheduleDefinition.GetFieldCount();
            for (int index = 0; index < count; index++)
            {
                yield return scheduleDefinition.GetField(index);
            }
        }

        public static IEnumerable<Connector> GetBranchConnectors(this Element element, View view = null)
        {
            // Yields nothing for a null element or when no connector pair is found; a null view
            // falls back to the active view.
            if (element is null || !TryGetConnectorPair(element, out Connector first, out Connector second, view ?? DocumentProvider.ActiveView))
                yield break;

            foreach (Connector connector in GetConnectors(element).Where(c => c.Id != first.Id && c.Id != second.Id))
            {
                Connector connected = FindConnectedConnector(connector);
                FabricationPart otherFabPart = connected?.Owner as FabricationPart;
                // Connectors joined to a fabrication tap are skipped.
                if (otherFabPart != null && otherFabPart.IsATap())
                    continue;

                yield return connector;
            }
        }

        public static IEnumerable<(int Rows, int Columns, FabricationServiceButton Button)> GetButtons(this FabricationConfiguration fabricationConfiguration, int activeServiceIndex)
        {
            var services = new List<FabricationService>();
            // An index of -1 selects every service.
            if (activeServiceIndex == -1)
            {
                services.AddRange(fabricationConfiguration.GetAllServices());
            }
            else
            {
                services.Add(fabricationConfiguration.GetService(activeServiceIndex));
            }

            foreach (FabricationService service in services)
            {
                int paletteCount = service.PaletteCount;

                for (int palette = 0; palette < paletteCount; palette++)
                {
                    for (int index = 0; index < service.GetButtonCount(palette); index++)
                    {
                        // The Rows element holds the service id, and Columns holds the palette
                        // index.
                        yield return (service.ServiceId, palette, service.GetButton(palette, index));
                    }
                }
            }
        }
    }
}
