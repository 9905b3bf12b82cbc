/*
 * Starts the example's host on its own SQLite file for each test instance, then checks through
 * repositories that WithDetailsAsync returns each record's node and each node's client, while
 * plain queries leave those references null. The last test builds a bare model to check the
 * prefixed table names, the schema and the null-argument check of ConfigureSubside.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Iot.Subside.EntityFrameworkCore;
using Zalvotia.Iot.Subside.Example;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;

namespace Zalvotia.Iot.Subside.Tests;

public class SubsideTests : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    // Starts the example's host on a new SQLite file, as its command line does.
    public SubsideTests()
    {
        // xUnit builds a new class instance per test, so every test starts on an empty database in
        // a new temporary folder.
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "subside.db");
        _application = AbpApplicationFactory.Create<SubsideExampleModule>(
            options => options.Configuration.CommandLineArgs = new[] { "--ConnectionStrings:Subside=Data Source=" + path });
        _application.Initialize();
        // Creates the tables before any test writes; a constructor cannot await, so the
        // synchronous call is used.
        InNewScope<SubsideDbContext>().Database.EnsureCreated();
    }

    public void Dispose()
    {
        _application.Dispose();
    }

    [Fact]
    public async Task Node_details_carry_each_nodes_own_client()
    {
        var nodes = new[] { NewNode(), NewNode() };
        // Each node carries its own new client, so the read below can tell the clients apart.
        var repository = InNewScope<IRepository<SubsideNode, Guid>>();
        foreach (var node in nodes)
        {
            await repository.InsertAsync(node);
        }

        var read = await (await InNewScope<IRepository<SubsideNode, Guid>>().WithDetailsAsync()).ToListAsync();
        Assert.All(nodes, node => Assert.Equal(node.Client.Id, read.Single(x => x.Id == node.Id).Client.Id));
        var plain = (await InNewScope<IRepository<SubsideNode, Guid>>().GetQueryableAsync()).IncludeDetails(false);
        // Switching details off must leave Client null, so the clients above came from the details
        // query.
        Assert.All(await plain.ToListAsync(), x => Assert.Null(x.Client));
    }

    [Fact]
    public async Task Record_details_carry_the_node_and_its_client()
    {
        var record = await InNewScope<ISubsideRecordRepository>().InsertAsync(new SubsideRecord(Guid.NewGuid()) { Node = NewNode() });

        var read = Assert.Single(await (await InNewScope<ISubsideRecordRepository>().WithDetailsAsync()).ToListAsync());
        Assert.Equal(record.Node.Id, read.Node.Id);
        Assert.Equal(record.Node.Client.Id, read.Node.Client.Id);
        // GetQueryableAsync alone must leave Node null.
        Assert.Null(Assert.Single(await (await InNewScope<ISubsideRecordRepository>().GetQueryableAsync()).ToListAsync()).Node);
    }

    [Fact]
    public async Task Client_details_return_the_stored_clients()
    {
        var client = await InNewScope<ISubsideClientRepository>().InsertAsync(new SubsideClient(Guid.NewGuid()));

        var read = await (await InNewScope<ISubsideClientRepository>().WithDetailsAsync()).ToListAsync();
        Assert.Equal(client.Id, Assert.Single(read).Id);
    }

    [Fact]
    public void ConfigureSubside_maps_prefixed_tables_in_the_schema_and_refuses_null()
    {
        // The properties are static, so they are reset right after ConfigureSubside to keep other
        // tests from seeing them.
        SubsideDbProperties.DbTablePrefix = "Iot";
        SubsideDbProperties.DbSchema = "iot";
        var builder = new ModelBuilder();
        builder.ConfigureSubside();
        SubsideDbProperties.DbTablePrefix = "";
        SubsideDbProperties.DbSchema = null;

        var entities = builder.Model.GetEntityTypes().ToList();
        // Order sorts the names so the check does not depend on model order.
        Assert.Equal(new[] { "IotSubsideClients", "IotSubsideNodes", "IotSubsideRecords" }, entities.Select(x => x.GetTableName()).Order());
        Assert.All(entities, x => Assert.Equal("iot", x.GetSchema()));
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null).ConfigureSubside());
    }

    private static SubsideNode NewNode()
    {
        return new SubsideNode(Guid.NewGuid()) { Client = new SubsideClient(Guid.NewGuid()) };
    }

    // Each call has its own DI scope and context, so a read gets nothing from the change tracker of a write.
    private T InNewScope<T>()
    {
        return _application.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();
    }
}
