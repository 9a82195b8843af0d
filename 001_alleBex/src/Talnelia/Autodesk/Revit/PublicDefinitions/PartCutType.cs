namespace Talnelia.Autodesk.Revit.PublicDefinitions
{
    /// <summary>
    /// The kind of cut a sleeve or opening makes for a part (from its connector shape or its
    /// category). Every value the code uses is read from the hidden data, so no member is named
    /// here; the display names come from RevitExtensions2.PartCutTypeLookup.
    /// </summary>
    public enum PartCutType
    {
    }
}
