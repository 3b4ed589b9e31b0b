/*
 * Registers the module's DbContext on SQLite and its repositories in the container, then creates
 * the database schema when the application initializes. Hosts must supply the connection string in
 * configuration before startup. They must also run initialization before using any repository, or
 * the tables will not exist.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.RoofBolter.Infos;
using Zalvotia.Ics.RoofBolter.Records;

namespace Zalvotia.Ics.RoofBolter.EntityFrameworkCore;

/// <summary>
/// Stores the module's entities in SQLite through the connection string named
/// RoofBolterDbProperties.ConnectionStringName, and creates the schema when it is missing.
/// </summary>
[DependsOn(typeof(RoofBolterDomainModule))]
public class RoofBolterEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration();
        // GetConnectionString reads the ConnectionStrings section; the example and the tests fill
        // it with an in-memory entry. AddDbContext registers the context as scoped, so each scope
        // shares one instance.
        context.Services.AddDbContext<RoofBolterDbContext>(options =>
            options.UseSqlite(configuration.GetConnectionString(RoofBolterDbProperties.ConnectionStringName)));

        // The repositories are transient, but each takes the scope's DbContext. Repositories
        // resolved in one scope therefore share its change tracking.
        context.Services.AddTransient<IRoofBolterRecordRepository, EfCoreRoofBolterRecordRepository>();
        context.Services.AddTransient<IRepository<RoofBolterClient, Guid>, EfCoreRepository<RoofBolterDbContext, RoofBolterClient, Guid>>();
        context.Services.AddTransient<IRepository<RoofBolterPhoto, Guid>, EfCoreRepository<RoofBolterDbContext, RoofBolterPhoto, Guid>>();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds tables only when the database has none. An existing file keeps its
        // old schema even after the model changes.
        scope.ServiceProvider.GetRequiredService<RoofBolterDbContext>().Database.EnsureCreated();
    }
}
