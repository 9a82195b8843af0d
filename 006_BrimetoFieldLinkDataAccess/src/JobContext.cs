/*
 * An Entity Framework Core context whose model is built from sixteen separate configuration
 * classes, applied one after another when EF Core first builds the model. The options given to the
 * constructor choose the database provider and connection.
 */
using Microsoft.EntityFrameworkCore;
using Brimeto.FieldLink.Data;
using Brimeto.FieldLink.DataRepository.Configurations;

namespace Brimeto.FieldLink.DataAccess
{
    internal class JobContext : DbContext
    {
        /// <summary>
        /// Being internal, the context can only be created inside this assembly, so outside callers
        /// cannot reach it directly.
        /// </summary>
        internal JobContext(DbContextOptions options) : base(options)
        {
        }
        
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
            // Each call passes the builder to that class's Configure method. If two configurations
            // set the same thing, the later call wins, so the order can matter.
            modelBuilder.ApplyConfiguration(new ArcConfig());
            modelBuilder.ApplyConfiguration(new AttributeConfig());
            modelBuilder.ApplyConfiguration(new BoundaryConfig());
            modelBuilder.ApplyConfiguration(new BoundaryPointConfig());
            modelBuilder.ApplyConfiguration(new DesignPointConfig());
            modelBuilder.ApplyConfiguration(new LayerConfig());
            modelBuilder.ApplyConfiguration(new LineConfig());
            modelBuilder.ApplyConfiguration(new MetadataConfig());
            modelBuilder.ApplyConfiguration(new MeasuredPointConfig());
            modelBuilder.ApplyConfiguration(new StationConfig());
            modelBuilder.ApplyConfiguration(new SurfaceConfig());
            modelBuilder.ApplyConfiguration(new SurfacePointConfig());
            modelBuilder.ApplyConfiguration(new SettingConfig());
            modelBuilder.ApplyConfiguration(new AprilTagConfig());
            modelBuilder.ApplyConfiguration(new AprilTagMeasurementConfig());
            modelBuilder.ApplyConfiguration(new DesignPointPropertyConfig());
        }
    }
}
