namespace alleBex
{
    internal static class InstanceHolder05310
    {
        /// <summary>
        /// This is a static member, so every later authentication uses the last value set.
        /// </summary>
        internal static void Invoke(string value) => Authenticator.PublicKey = value;
    }
}
