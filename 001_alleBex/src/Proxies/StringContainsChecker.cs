namespace alleBex
{
    internal static class StringContainsChecker
    {
        internal static bool Invoke(string text, string value) => text.Contains(value);

        internal static bool Call(string text, string value) => text.Contains(value);

        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(string text, string value) => text.Contains(value);
    }
}
