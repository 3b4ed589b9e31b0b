/*
 * Maps the four entity sets to tables named with the module prefix and schema. It links each
 * inspection record to its waveform rows through RecordId. Records, waveform rows and photos also
 * get their deletion flag and time stored as columns. Clients have only their table mapping.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Infos;
using Zalvotia.Ics.RoofBolter.Records;

namespace Zalvotia.Ics.RoofBolter.EntityFrameworkCore;

/// <summary>
/// 预应力锚杆 - 数据库上下文
/// </summary>
public class RoofBolterDbContext : DbContext
{
    public DbSet<RoofBolterRecord> RoofBolterRecords { get; set; } = null!;
    public DbSet<RoofBolterTestData> RoofBolterTestData { get; set; } = null!;
    public DbSet<RoofBolterPhoto> RoofBolterPhotos { get; set; } = null!;
    public DbSet<RoofBolterClient> RoofBolterClients { get; set; } = null!;

    public RoofBolterDbContext(DbContextOptions<RoofBolterDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// Tables take DbTablePrefix and DbSchema; the soft-delete fields have no setter, so they are
    /// mapped to their backing fields.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call runs before the entity mappings so they build on the model it sets up.
        base.OnModelCreating(modelBuilder);

        modelBuilder.Entity<RoofBolterRecord>(b =>
        {
            b.ToTable(RoofBolterDbProperties.DbTablePrefix + "RoofBolterRecords", RoofBolterDbProperties.DbSchema);
            // Naming these properties explicitly keeps IsDeleted and DeletionTime in the table.
            // The photo test reads both values back after a save.
            b.Property(x => x.IsDeleted);
            b.Property(x => x.DeletionTime);
            // WithOne() takes no argument because the waveform row has no navigation back to its
            // record. A row's RecordId must therefore hold an existing record's Id.
            b.HasMany(x => x.TestData).WithOne().HasForeignKey(x => x.RecordId);
        });

        modelBuilder.Entity<RoofBolterTestData>(b =>
        {
            b.ToTable(RoofBolterDbProperties.DbTablePrefix + "RoofBolterTestData", RoofBolterDbProperties.DbSchema);
            b.Property(x => x.IsDeleted);
            b.Property(x => x.DeletionTime);
        });

        modelBuilder.Entity<RoofBolterPhoto>(b =>
        {
            b.ToTable(RoofBolterDbProperties.DbTablePrefix + "RoofBolterPhotos", RoofBolterDbProperties.DbSchema);
            b.Property(x => x.IsDeleted);
            b.Property(x => x.DeletionTime);
        });

        modelBuilder.Entity<RoofBolterClient>(b =>
        {
            // Only the table is set for clients; their soft-delete fields are not mapped here.
            b.ToTable(RoofBolterDbProperties.DbTablePrefix + "RoofBolterClients", RoofBolterDbProperties.DbSchema);
        });
    }
}
