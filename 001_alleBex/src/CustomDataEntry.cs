using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    /// <summary>
    /// Positional record, so equality, copying and ToString work on Id, Name and Type by value.
    /// </summary>
    internal sealed record CustomDataEntry(int Id, string Name, FabricationCustomDataType Type)
    {
        public string DisplayName
        {
            get
            {
                // Name is returned unchanged when it lacks the resource string; otherwise the
                // result of the helper call on Name is shown.
                if (!StringContainsChecker.ec2d74bf3d0b90b77cdf0b75d79b761a960(Name, StringResource.ReadString(274676)))
                {
                    return Name;
                }
                return SingletonHolder1298.ec2d74bf3d0b90b77cdf0b75d79b761a960(Name, Slot023.eca1be15dda8420c2373091f2099d2567d0(StringResource.ReadString(274676)));
            }
        }
    }
}
