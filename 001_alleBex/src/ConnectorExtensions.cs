/*
 * Extension helpers for Revit elements, connectors and lines. IsFabricationElement sorts an
 * element by whether it casts to FabricationPart, Pipe or Duct. IsOpenEnd and TryGetEndConnectors
 * inspect connectors only when the owning element passes that check. Where the code has no
 * computed answer, it returns a flag read from ResourceData, treating a nonzero integer as true.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex;

internal static class ConnectorExtensions
{
    public static bool IsFabricationElement(this Element element)
    {
        // The FabricationPart cast is tried first, so its delegate decides; pipes and ducts then
        // share one stored flag, and any other element gets a second one.
        FabricationPart part = FabricationPartCaster2.TryCast(element);
        if (part != null)
        {
            return InstanceHolder05911.Invoke(part);
        }
        if (PipeCaster.AsPipe(element) != null || DuctCaster.AsDuct(element) != null)
        {
            return ResourceData.ReadInt32(54668) != 0;
        }
        return ResourceData.ReadInt32(54672) != 0;
    }

    public static bool IsOpenEnd(this Connector connector)
    {
        if (connector == null)
        {
            // A null connector returns a stored flag instead of throwing.
            return ResourceData.ReadInt32(54676) != 0;
        }
        if (IsFabricationElement(InstanceHolder07012.Invoke(connector)))
        {
            // The connector's value is compared with a stored threshold, and the resulting 1 or 0
            // must equal another stored integer.
            return (StaticHolder1144.Invoke(connector) < ResourceData.ReadInt32(54680) ? 1 : 0) == ResourceData.ReadInt32(54684);
        }
        return ResourceData.ReadInt32(54688) != 0;
    }

    public static bool IsAlignedWith(this Line line, XYZ firstPoint, XYZ secondPoint)
    {
        // Each point passes through the same two calls, and IsAlmostEqual compares the two results
        // using two stored doubles.
        return NumericExtensions.IsAlmostEqual(InstanceHolder10214.Invoke(StaticHolder182.Invoke(SingletonHolder0749.Invoke(line, firstPoint)), StaticHolder182.Invoke(SingletonHolder0749.Invoke(line, secondPoint))), ResourceData.ReadDouble(54692), ResourceData.ReadDouble(54700));
    }

    public static bool TryGetEndConnectors(this Element element, out Connector firstConnector, out Connector secondConnector)
    {
        IEnumerable<Connector> connectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>());
        // Connectors are sorted by the key IsOpenEnd tests; ElementAtOrDefault yields null when a
        // stored index is past the end.
        Connector[] array = connectors.OrderBy(connector => StaticHolder1144.Invoke(connector)).ToArray();
        if (IsFabricationElement(element))
        {
            firstConnector = array.ElementAtOrDefault(ResourceData.ReadInt32(54708));
            secondConnector = array.ElementAtOrDefault(ResourceData.ReadInt32(54712));
        }
        else
        {
            firstConnector = null;
            secondConnector = null;
        }
        // With a first connector present, success depends only on the second.
        if (firstConnector != null)
        {
            return secondConnector != null;
        }
        return ResourceData.ReadInt32(54716) != 0;
    }
}
