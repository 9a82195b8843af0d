/*
 * Exported through MEF as IJobProvider, it turns a file path into either a whole job or only its
 * metadata. Both methods start from StorageService.GetStorage. GetJob wraps that storage in a
 * unit-of-work Job.
 */
using System.Composition;
using Microsoft.EntityFrameworkCore;
using Brimeto.FieldLink.DataAccess.Context;
using Brimeto.FieldLink.DataAccess.UnitOfWork;
using Brimeto.FieldLink.Data.Interface;
using Brimeto.FieldLink.DataRepository;
using Brimeto.FieldLink.Job.Interface;
using Brimeto.Library.DataStorage.Sqlite;

namespace Brimeto.FieldLink.DataAccess
{
    [Export(typeof(IJobProvider))]
    public class JobProvider : IJobProvider
    {
        public IJob GetJob(string filePath)
        {
            var storageService = StorageService.GetStorage(filePath);
            return new UnitOfWork.Job(storageService);
        }

        public IMetadata GetMetadata(string filePath)
        {
            var storageService = StorageService.GetStorage(filePath);
            var options = storageService.GetContextOptions();
            // A metadata-only context and repository are built from the storage's options. Only
            // their Metadata value is returned.
            var context = new MetadataContext(options);
            var metadataRepository = new MetadataRepository<MetadataContext>(context);

            return metadataRepository.Metadata;
        }
    }
}
