/*
 * Sets the TemplateName of an annotation record, replacing any earlier value.
 */
namespace alleBex
{
    internal static class InstanceHolder694
    {
        internal static void Invoke(AnnotationRecord record, string templateName) => record.TemplateName = templateName;
    }
}
