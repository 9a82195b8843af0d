namespace alleBex
{
    internal static class SingletonHolder1322
    {
        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(string text) => text.Trim();
    }
}
