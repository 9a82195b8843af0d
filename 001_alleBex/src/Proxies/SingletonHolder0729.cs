namespace alleBex
{
    internal static class SingletonHolder0729
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName9;
    }
}
