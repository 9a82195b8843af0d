namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the renumbering rules' checks: a field that must be filled, and one whose value
    /// is not valid ({0}: the field's caption).
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string ValidationRequiredField => GetString(nameof(ValidationRequiredField));

        internal static string ValidationInvalidField => GetString(nameof(ValidationInvalidField));
    }
}
