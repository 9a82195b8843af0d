/*
 * Both methods return RevitExtensions2.FabricationServiceNameParameterForElements, a
 * Setting<string>, without reading its value.
 */
namespace alleBex
{
    internal static class Holder423
    {
        internal static Setting<string> Invoke() => RevitExtensions2.FabricationServiceNameParameterForElements;

        internal static Setting<string> Call() => RevitExtensions2.FabricationServiceNameParameterForElements;
    }
}
