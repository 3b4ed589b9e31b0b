/*
 * Runs the module once against a SQLite file and prints what it reads back. Setup follows a fixed
 * order: it deletes the old file, starts the application with an in-memory configuration, and
 * initializes it so the schema exists. It then writes a client, a record with two waveform rows,
 * and a photo in one scope. In a second scope it looks records up by serial number, so the results
 * come from the database rather than from entities the first scope's DbContext still tracks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.RoofBolter.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Enums;
using Zalvotia.Ics.RoofBolter.Infos;
using Zalvotia.Ics.RoofBolter.Records;

// The host: starts the module on a SQLite file in the working directory, laid anew each run.
const string dbFile = "roofbolter-example.db";
// File.Delete does not throw when the file is absent. Starting empty lets schema creation build
// the current model and keeps serial number SN-20261213-001 unique.
File.Delete(dbFile);

// ReplaceConfiguration swaps the host configuration for this in-memory one. That supplies the
// RoofBolter connection string and turns telemetry off.
using var app = await AbpApplicationFactory.CreateAsync<RoofBolterEntityFrameworkCoreModule>(options =>
    options.Services.ReplaceConfiguration(new ConfigurationBuilder()
        .AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:RoofBolter"] = $"Data Source={dbFile}",
            ["Abp:Telemetry:IsEnabled"] = "false"
        })
        .Build()));
// Initialization creates the schema, so it must finish before any repository is used.
await app.InitializeAsync();

using (var scope = app.ServiceProvider.CreateScope())
{
    // The client's generated Id is what the record below stores as its client id.
    var client = await scope.ServiceProvider.GetRequiredService<IRepository<RoofBolterClient, Guid>>()
        .InsertAsync(new RoofBolterClient(Guid.NewGuid(), null, "Terminal 7", "T-007", null, null));

    // One id serves both as the record's key and as each row's RecordId, which the DbContext maps
    // as the foreign key of the record's TestData.
    var recordId = Guid.NewGuid();
    var rows = new List<RoofBolterTestData>
    {
        new(Guid.NewGuid(), null, recordId, DateTime.Now, 1, "0.0,0.4,1.2,0.7"),
        new(Guid.NewGuid(), null, recordId, DateTime.Now, 2, "0.0,0.3,1.1,0.6")
    };
    // Inserting the record with its rows list also saves both rows in the same SaveChanges.
    await scope.ServiceProvider.GetRequiredService<IRoofBolterRecordRepository>().InsertAsync(new RoofBolterRecord(
        recordId, null, client.Id, "V01", "SN-20261213-001", "M-3", "P-17", "P-17.dat", "Tunnel 3 East",
        "Shaft 2", "K12+300", null, RoofBolterGpsValid.Valid, 112.55, 37.87, 2, 1024, 0.5, 3.2, 0.3,
        5000, 4500, 22, 28, 0, 10, 5000, 10, default, 1.0, RoofBolterIntegralFlag.No, default, default,
        default, default, RoofBolterSampleAutoSet.Auto, default, default, "", rows));

    await scope.ServiceProvider.GetRequiredService<IRepository<RoofBolterPhoto, Guid>>().InsertAsync(new RoofBolterPhoto(
        Guid.NewGuid(), null, false, DateTime.Now, null, recordId, "V01", "SN-20261213-001", "M-3", "P-17",
        "P-17.jpg", default, "jpg", DateTime.Now, default, "", null));
}

// A fresh scope gets a new DbContext, so nothing from the inserts is already tracked.
using (var scope = app.ServiceProvider.CreateScope())
{
    var records = scope.ServiceProvider.GetRequiredService<IRoofBolterRecordRepository>();
    var record = await records.GetBySerialNoAsync("SN-20261213-001");
    // The count is 2 only because the lookup includes TestData.
    Console.WriteLine($"Found {record!.SerialNo}: project {record.ProjectName}, {record.TestData.Count} waveform rows");
    // An unknown serial number yields null, not an exception.
    var missing = await records.GetBySerialNoAsync("SN-UNKNOWN");
    Console.WriteLine($"SN-UNKNOWN: {(missing == null ? "no record found" : "found")}");
}

await app.ShutdownAsync();
