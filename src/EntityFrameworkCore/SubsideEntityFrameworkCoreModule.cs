using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Iot.Subside.EntityFrameworkCore;

[DependsOn(
    typeof(SubsideDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
)]
public class SubsideEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Registers the context and binds each entity to its custom repository, so
        // WithDetailsAsync calls use the repositories' IncludeDetails.
        context.Services.AddAbpDbContext<SubsideDbContext>(options =>
        {
            options.AddRepository<SubsideClient, SubsideClientRepository>();
            options.AddRepository<SubsideNode, SubsideNodeRepository>();
            options.AddRepository<SubsideRecord, SubsideRecordRepository>();
        });
    }
}
