namespace Talnelia.Autodesk.Revit.PublicDefinitions
{
    /// <summary>
    /// The kind of cut a sleeve or opening makes for a part (from its connector shape or its
    /// category). The code reads every value it uses from the hidden data; the display names come
    /// from RevitExtensions2.PartCutTypeLookup. The members are the four cut types that lookup
    /// names (PartCutTypeName1 to 4, in its order): XML storage of the hanger specifications
    /// needs named members, and an enum without any cannot be serialized at all.
    /// </summary>
    public enum PartCutType
    {
        CutType1,
        CutType2,
        CutType3,
        CutType4,
    }
}
