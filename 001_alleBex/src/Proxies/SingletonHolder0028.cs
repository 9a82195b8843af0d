/*
 * Returns the string-to-string dictionary that ProfileUtils.AvailableSpecialParameter exposes.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.Integration.Forms;

namespace alleBex
{
    internal static class SingletonHolder0028
    {
        internal static Dictionary<string, string> GetAvailableSpecialParameter() => ProfileUtils.AvailableSpecialParameter;
    }
}
