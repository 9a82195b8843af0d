/*
 * Supplies the connector command name from the project's string resources.
 */
namespace alleBex
{
    internal static class CommandNameHolder
    {
        internal static string Get() => Properties.Resources.ConnectorCommandName;
    }
}
