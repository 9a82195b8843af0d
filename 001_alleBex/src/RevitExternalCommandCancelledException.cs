using System;

namespace alleBex
{
    /// <summary>
    /// Thrown to stop a command that cannot go on (its settings could not be read back, say); the
    /// command ends without doing its work.
    /// </summary>
    internal sealed class RevitExternalCommandCancelledException : OperationCanceledException
    {
        public RevitExternalCommandCancelledException()
        {
        }

        public RevitExternalCommandCancelledException(string message)
            : base(message)
        {
        }
    }
}
