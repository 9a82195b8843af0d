using System.Text;

namespace alleBex
{
    internal static class InstanceHolder36
    {
        internal static StringBuilder Invoke(StringBuilder builder, string format, string value) => builder.AppendFormat(format, value);
    }
}
