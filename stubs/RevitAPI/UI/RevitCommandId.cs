// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>Names one of the host's commands.</summary>
    public class RevitCommandId
    {
        private RevitCommandId(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static RevitCommandId LookupPostableCommand(PostableCommand postableCommand) => new RevitCommandId(postableCommand.ToString());

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) => LookupPostableCommand(postableCommand);

        /// <summary>The command of the given name; null for no name.</summary>
        public static RevitCommandId LookupCommandId(string name) => string.IsNullOrEmpty(name) ? null : new RevitCommandId(name);

        public override string ToString() => Name;
    }
}
