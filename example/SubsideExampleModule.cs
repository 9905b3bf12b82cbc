using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Iot.Subside.EntityFrameworkCore;

namespace Zalvotia.Iot.Subside.Example;

/// <summary>
/// The host: puts the module on SQLite, through the "Subside" connection string.
/// </summary>
[DependsOn(typeof(SubsideEntityFrameworkCoreModule))]
public class SubsideExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
            options.ConfigureProvider = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
