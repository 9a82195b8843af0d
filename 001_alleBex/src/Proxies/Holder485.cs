using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder485
    {
        internal static bool Invoke(HashSet<BuiltInCategory> categories, BuiltInCategory category) => categories.Contains(category);

        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(HashSet<BuiltInCategory> categories, BuiltInCategory category) => categories.Contains(category);
    }
}
