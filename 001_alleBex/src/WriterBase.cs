using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace alleBex
{
    /// <summary>
    /// The base of the writers that fetch content from a source into memory.
    /// </summary>
    internal abstract class WriterBase
    {
        /// <summary>
        /// What has been written so far.
        /// </summary>
        public MemoryStream Content { get; } = new MemoryStream();

        /// <summary>
        /// Copies the source to the end of the content; the source is closed afterwards unless
        /// it is to be left open.
        /// </summary>
        protected async Task CopyFromAsync(Stream source, bool leaveOpen, CancellationToken cancelToken)
        {
            try
            {
                await source.CopyToAsync(Content, 81920, cancelToken).ConfigureAwait(false);
            }
            finally
            {
                if (!leaveOpen)
                {
                    source.Dispose();
                }
            }
        }
    }
}
