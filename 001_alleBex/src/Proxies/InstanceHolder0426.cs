namespace alleBex
{
    internal static class InstanceHolder0426
    {
        /// <summary>
        /// After this call the nullable always has a value and is never null.
        /// </summary>
        internal static void Invoke(ref bool? value, bool flag) => value = new bool?(flag);
    }
}
