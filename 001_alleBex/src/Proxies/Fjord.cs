/*
 * Reads the Ortho3d array property from the given AnnotationBuilderBase.
 */
namespace alleBex
{
    internal static class Fjord
    {
        internal static View3DCreator[] Call(AnnotationBuilderBase builder) => builder.Ortho3d;
    }
}
