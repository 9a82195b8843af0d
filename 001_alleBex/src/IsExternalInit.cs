namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// .NET Framework 4.8 lacks this marker type; the compiler needs it for init accessors and
    /// records.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
