/*
 * Holds a fabrication custom-data entry's id, name and type, and derives a display name from the
 * name.
 */
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal sealed record CustomDataEntry(int Id, string Name, FabricationCustomDataType Type)
    {
        public string DisplayName
        {
            get
            {
                // Names that lack the resource string are shown unchanged; otherwise the result is
                // built from Name and that string's length.
                if (!StringContainsChecker.Contains(Name, StringResource.ReadString(274676)))
                {
                    return Name;
                }
                return SingletonHolder1298.Substring(Name, Slot023.GetLength(StringResource.ReadString(274676)));
            }
        }
    }
}
