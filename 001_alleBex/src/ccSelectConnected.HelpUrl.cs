namespace alleBex
{
    internal sealed partial class ccSelectConnected
    {
        /// <summary>
        /// The help page of the command: the address set for it at start-up.
        /// </summary>
        public override string HelpUrl => HelpLinkUrl;
    }
}
