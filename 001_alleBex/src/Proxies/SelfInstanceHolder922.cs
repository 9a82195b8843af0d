namespace alleBex
{
    internal static class SelfInstanceHolder922
    {
        /// <summary>
        /// Parses the text as a truth value into result; text that does not parse leaves the
        /// value result came in with.
        /// </summary>
        internal static bool Invoke(string text, ref bool result) => result = bool.TryParse(text, out bool parsed) ? parsed : result;
    }
}
