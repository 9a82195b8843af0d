/*
 * Both methods return the document's fabrication configuration through
 * FabricationConfiguration.GetFabricationConfiguration. Despite its name, Create does not build a
 * new configuration.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder253
    {
        internal static FabricationConfiguration Call(Document document) => FabricationConfiguration.GetFabricationConfiguration(document);

        internal static FabricationConfiguration Create(Document document) => FabricationConfiguration.GetFabricationConfiguration(document);
    }
}
