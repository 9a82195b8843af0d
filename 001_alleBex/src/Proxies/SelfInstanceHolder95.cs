using System.IO;

namespace alleBex
{
    internal static class SelfInstanceHolder95
    {
        internal static Stream Invoke(ExternalCommandBase command) => command.IconResource;

        internal static Stream Call(ExternalCommandBase command) => command.IconResource;

        internal static Stream ec2d74bf3d0b90b77cdf0b75d79b761a960(ExternalCommandBase command) => command.IconResource;
    }
}
