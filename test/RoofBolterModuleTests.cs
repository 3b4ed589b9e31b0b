/*
 * Integration tests that start the full application on a new SQLite file for each test. They
 * insert records, waveform rows, clients and photos through the registered repositories. Every
 * write and read runs in its own scope through InScopeAsync, so assertions see stored data rather
 * than tracked entities. The final test inspects the database's table list and the EF model to
 * check table names, column lengths and the waveform foreign key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.RoofBolter.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Enums;
using Zalvotia.Ics.RoofBolter.Infos;
using Zalvotia.Ics.RoofBolter.Records;

namespace Zalvotia.Ics.RoofBolter.Tests;

/// <summary>
/// Starts the application from RoofBolterEntityFrameworkCoreModule on a temporary SQLite file for
/// each test; reads go through a fresh scope, so what they see came from the database.
/// </summary>
public class RoofBolterModuleTests : IAsyncLifetime
{
    /// <summary>
    /// xUnit builds a new class instance per test, so each test gets its own uniquely named file
    /// and starts with an empty schema.
    /// </summary>
    private readonly string _dbFile = Path.Combine(Path.GetTempPath(), $"roofbolter-{Guid.NewGuid():N}.db");
    private IAbpApplicationWithInternalServiceProvider _app = null!;

    /// <summary>
    /// Startup mirrors the example host and runs initialization so the tables exist before each
    /// test body.
    /// </summary>
    public async Task InitializeAsync()
    {
        _app = await AbpApplicationFactory.CreateAsync<RoofBolterEntityFrameworkCoreModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?>
                {
                    ["ConnectionStrings:RoofBolter"] = $"Data Source={_dbFile}",
                    ["Abp:Telemetry:IsEnabled"] = "false"
                })
                .Build()));
        await _app.InitializeAsync();
    }

    /// <summary>
    /// Shutdown and Dispose release the application's services first. ClearAllPools then closes
    /// pooled SQLite connections that would otherwise keep the file open, so File.Delete can remove
    /// it.
    /// </summary>
    public async Task DisposeAsync()
    {
        await _app.ShutdownAsync();
        _app.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_dbFile);
    }

    /// <summary>
    /// Each call opens and disposes its own scope, giving the action a new DbContext.
    /// </summary>
    private async Task<T> InScopeAsync<T>(Func<IServiceProvider, Task<T>> action)
    {
        using var scope = _app.ServiceProvider.CreateScope();
        return await action(scope.ServiceProvider);
    }

    /// <summary>
    /// Builds a record with two waveform rows, PasswayNum 1 and 2, both pointing at the record's
    /// id. The client id is a new Guid with no client row behind it.
    /// </summary>
    private Task<RoofBolterRecord> InsertRecordAsync(string serialNo)
    {
        var id = Guid.NewGuid();
        var rows = new List<RoofBolterTestData>
        {
            new(Guid.NewGuid(), null, id, DateTime.Now, 1, "0.1,0.5"),
            new(Guid.NewGuid(), null, id, DateTime.Now, 2, "0.2,0.6")
        };
        return InScopeAsync(sp => sp.GetRequiredService<IRoofBolterRecordRepository>().InsertAsync(new RoofBolterRecord(
            id, null, Guid.NewGuid(), "V01", serialNo, "M-3", "P-17", "P-17.dat", "Tunnel 3 East", "Shaft 2",
            "K12+300", null, RoofBolterGpsValid.Valid, 112.55, 37.87, 2, 1024, 0.5, 3.2, 0.3, 5000, 4500, 22, 28,
            0, 10, 5000, 10, default, 1.0, RoofBolterIntegralFlag.No, default, default, default, default,
            RoofBolterSampleAutoSet.Auto, default, default, "", rows)));
    }

    [Fact]
    public async Task Stores_a_record_with_its_waveform_rows()
    {
        var record = await InsertRecordAsync("SN-1");

        // Both values come from one new scope: the record through the repository, and the row
        // count straight from the DbContext's waveform set.
        var (stored, rowCount) = await InScopeAsync(async sp => (
            await sp.GetRequiredService<IRoofBolterRecordRepository>().FindAsync(record.Id),
            await sp.GetRequiredService<RoofBolterDbContext>().RoofBolterTestData.CountAsync(x => x.RecordId == record.Id)));

        Assert.Equal("Tunnel 3 East", stored!.ProjectName);
        // Two rows were given to the record, so two must have been saved with it.
        Assert.Equal(2, rowCount);
    }

    [Fact]
    public async Task Finds_a_record_by_serial_number_with_its_waveform_rows_or_null()
    {
        // A second record makes the lookup prove that it filters by serial number.
        await InsertRecordAsync("SN-1");
        var record = await InsertRecordAsync("SN-2");

        var (found, missing) = await InScopeAsync(async sp =>
        {
            var records = sp.GetRequiredService<IRoofBolterRecordRepository>();
            return (await records.GetBySerialNoAsync("SN-2"), await records.GetBySerialNoAsync("SN-3"));
        });

        Assert.Equal(record.Id, found!.Id);
        // The rows are sorted before comparing because the order Include loads them in is not
        // fixed.
        Assert.Equal(new byte[] { 1, 2 }, found.TestData.Select(x => x.PasswayNum).OrderBy(x => x));
        Assert.Null(missing);
    }

    [Fact]
    public async Task Registers_a_client_terminal()
    {
        var client = await InScopeAsync(sp => sp.GetRequiredService<IRepository<RoofBolterClient, Guid>>()
            .InsertAsync(new RoofBolterClient(Guid.NewGuid(), null, "Terminal 7", "T-007", "secret", null)));

        var stored = await InScopeAsync(sp => sp.GetRequiredService<IRepository<RoofBolterClient, Guid>>().FindAsync(client.Id));

        // All three fields must survive a save and a read in a separate scope.
        Assert.Equal(("Terminal 7", "T-007", "secret"), (stored!.Name, stored.Code, stored.Password));
    }

    [Fact]
    public async Task Refuses_a_client_terminal_without_a_name()
    {
        // The test expects saving a client with a null Name to fail in the database. The model
        // must therefore keep Name required.
        await Assert.ThrowsAsync<DbUpdateException>(() => InScopeAsync(sp =>
            sp.GetRequiredService<IRepository<RoofBolterClient, Guid>>()
                .InsertAsync(new RoofBolterClient(Guid.NewGuid(), null, null!, "T-007", null, null))));
    }

    [Fact]
    public async Task Stores_a_photo_for_a_record()
    {
        var record = await InsertRecordAsync("SN-1");
        // The photo is saved already marked deleted, with a set deletion time, to check that both
        // mapped fields persist.
        var photo = await InScopeAsync(sp => sp.GetRequiredService<IRepository<RoofBolterPhoto, Guid>>()
            .InsertAsync(new RoofBolterPhoto(Guid.NewGuid(), null, true, DateTime.Now, new DateTime(2026, 12, 1), record.Id,
                "V01", "SN-1", "M-3", "P-17", "P-17.jpg", default, "jpg", DateTime.Now, default, "", "photos/P-17.jpg")));

        // FindAsync still returns the deleted photo because the DbContext sets no filter on
        // IsDeleted.
        var stored = await InScopeAsync(sp => sp.GetRequiredService<IRepository<RoofBolterPhoto, Guid>>().FindAsync(photo.Id));

        Assert.Equal((record.Id, "photos/P-17.jpg"), (stored!.RecordId, stored.ImageUrl));
        Assert.Equal((true, new DateTime(2026, 12, 1)), (stored.IsDeleted, stored.DeletionTime));
    }

    [Fact]
    public async Task Maps_tables_with_the_prefix_columns_with_their_max_lengths_and_rows_by_RecordId()
    {
        var (tables, model) = await InScopeAsync(async sp =>
        {
            var dbContext = sp.GetRequiredService<RoofBolterDbContext>();
            // SqlQueryRaw for a scalar type expects the column to be named Value, hence the alias.
            var names = await dbContext.Database
                .SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToListAsync();
            return (names, dbContext.Model);
        });

        // Ordinal sorting makes the comparison independent of the order sqlite_master lists tables
        // in. The names show the expected prefix.
        Assert.Equal(
            new[] { "IcsRoofBolterClients", "IcsRoofBolterPhotos", "IcsRoofBolterRecords", "IcsRoofBolterTestData" },
            tables.OrderBy(x => x, StringComparer.Ordinal));
        // These lengths come from the EF model, not from the SQLite table, which does not enforce
        // them.
        int? MaxLength(Type type, string name) => model.FindEntityType(type)!.FindProperty(name)!.GetMaxLength();
        Assert.Equal(RoofBolterDbProperties.MaxLength_Code, MaxLength(typeof(RoofBolterRecord), nameof(RoofBolterRecord.SerialNo)));
        Assert.Equal(RoofBolterDbProperties.MaxLength_Name, MaxLength(typeof(RoofBolterRecord), nameof(RoofBolterRecord.ProjectName)));
        Assert.Equal(RoofBolterDbProperties.MaxLength_Text, MaxLength(typeof(RoofBolterRecord), nameof(RoofBolterRecord.Semarks)));
        Assert.Equal(RoofBolterDbProperties.MaxLength_Name, MaxLength(typeof(RoofBolterClient), nameof(RoofBolterClient.Name)));
        Assert.Equal(RoofBolterDbProperties.MaxLength_Code, MaxLength(typeof(RoofBolterPhoto), nameof(RoofBolterPhoto.SerialNo)));
        // Single() also fails if the waveform rows gain a second foreign key or a composite one.
        Assert.Equal(nameof(RoofBolterTestData.RecordId),
            model.FindEntityType(typeof(RoofBolterTestData))!.GetForeignKeys().Single().Properties.Single().Name);
    }
}
