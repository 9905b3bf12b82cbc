/*
 * Boots the ABP host module with the command-line arguments as its configuration, creates the
 * database if it does not exist yet, then stores one client, two nodes that both point to it, and
 * one record per node. A second scope loads every record with its details and prints the record,
 * node and client ids. The application shuts down only after both scopes are disposed.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Iot.Subside.EntityFrameworkCore;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;

namespace Zalvotia.Iot.Subside.Example;

public static class Program
{
    public static async Task Main(string[] args)
    {
        using var application = await AbpApplicationFactory.CreateAsync<SubsideExampleModule>(
            options => options.Configuration.CommandLineArgs = args);
        await application.InitializeAsync();

        using (var scope = application.ServiceProvider.CreateScope())
        {
            var services = scope.ServiceProvider;
            await services.GetRequiredService<SubsideDbContext>().Database.EnsureCreatedAsync();
            var client = new SubsideClient(Guid.NewGuid());
            await services.GetRequiredService<ISubsideClientRepository>().InsertAsync(client);
            for (var i = 0; i < 2; i++)
            {
                // Both nodes share the one client inserted above, so both printed lines carry the
                // same client id.
                var node = new SubsideNode(Guid.NewGuid()) { Client = client };
                await services.GetRequiredService<ISubsideNodeRepository>().InsertAsync(node);
                await services.GetRequiredService<ISubsideRecordRepository>().InsertAsync(new SubsideRecord(Guid.NewGuid()) { Node = node });
            }
        }

        // A new scope, so the details come from the database, not the change tracker.
        using (var scope = application.ServiceProvider.CreateScope())
        {
            var records = await scope.ServiceProvider.GetRequiredService<ISubsideRecordRepository>().WithDetailsAsync();
            foreach (var record in await records.ToListAsync())
            {
                Console.WriteLine($"record {record.Id} node {record.Node.Id} client {record.Node.Client.Id}");
            }
        }

        await application.ShutdownAsync();
    }
}
