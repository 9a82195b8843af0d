/*
 * Opens jobs and reads their metadata by passing file paths to a JobProvider that each service
 * instance creates for itself.
 */
using Brimeto.FieldLink.Data.Interface;
using Brimeto.FieldLink.DataAccess;
using Brimeto.FieldLink.Job.Interface;
using System.IO;

namespace Brimeto.FieldLink.Job
{
    /// <summary>
    /// Provides a way to open a FieldLink job
    /// </summary>
    public class JobService : IJobService
    {
        private readonly IJobProvider jobProvider = new JobProvider();

        ///<inheritdoc />
        public IMetadata GetMetadata(string filePath)
        {
            // A missing file raises FileNotFoundException carrying the path before the provider is
            // reached.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("provide valid job", filePath);
            }
            return jobProvider.GetMetadata(filePath);
        }

        /// <inheritdoc />
        public IJob OpenJob(string filePath)
        {
            // No existence check happens here; the path goes to the provider as given.
            return jobProvider.GetJob(filePath);
        }
    }
}
