using System.Collections.Generic;

namespace alleBex
{
    internal static class ecd149f4ea336a386f4e70d7dbb3ee6c760
    {
        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(Dictionary<string, string> names, string key) => names[key];
    }
}
