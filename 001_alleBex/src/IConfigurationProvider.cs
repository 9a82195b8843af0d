/*
 * Extends ICommandInfo with a read-write configuration object of type TConfiguration.
 */
namespace alleBex
{
    /// <summary>
    /// TConfiguration must derive from ConfigurationDataBase and have a parameterless constructor.
    /// </summary>
    interface IConfigurationProvider<TConfiguration> : ICommandInfo
    where TConfiguration : Core.Revit.Framework.ConfigurationDataBase, new()
    {
        TConfiguration Configuration { get; set; }
    }
}
