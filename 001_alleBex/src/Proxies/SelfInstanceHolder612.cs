/*
 * Returns the Company text of an AssemblyCompanyAttribute read from assembly metadata.
 */
using System.Reflection;

namespace alleBex
{
    internal static class SelfInstanceHolder612
    {
        internal static string Call(AssemblyCompanyAttribute attribute) => attribute.Company;
    }
}
