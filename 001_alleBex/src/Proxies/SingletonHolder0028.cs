using System.Collections.Generic;
using alleBex.Core.Revit.Integration.Forms;

namespace alleBex
{
    internal static class SingletonHolder0028
    {
        internal static Dictionary<string, string> eca1be15dda8420c2373091f2099d2567d0() => ProfileUtils.AvailableSpecialParameter;
    }
}
