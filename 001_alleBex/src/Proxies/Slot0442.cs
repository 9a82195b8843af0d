/*
 * Reports the annotation builder's AssignTemplate flag.
 */
namespace alleBex
{
    internal static class Slot0442
    {
        internal static bool Call(AnnotationBuilderBase builder) => builder.AssignTemplate;
    }
}
