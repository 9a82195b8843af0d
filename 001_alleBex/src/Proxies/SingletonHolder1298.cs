namespace alleBex
{
    internal static class SingletonHolder1298
    {
        internal static string Invoke(string text, int startIndex) => text.Substring(startIndex);

        internal static string Call(string text, int startIndex) => text.Substring(startIndex);

        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(string text, int startIndex) => text.Substring(startIndex);
    }
}
