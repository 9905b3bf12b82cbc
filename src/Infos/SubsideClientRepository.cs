/*
 * Provides EF Core persistence for clients through the Subside context, building detailed queries
 * with the client IncludeDetails extension, which adds no related data.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Zalvotia.Iot.Subside;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Iot.Subside.EntityFrameworkCore;

namespace Zalvotia.Iot.Subside.Infos;

public class SubsideClientRepository : EfCoreRepository<ISubsideDbContext, SubsideClient, Guid>, ISubsideClientRepository
{
    public SubsideClientRepository(IDbContextProvider<ISubsideDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<SubsideClient>> WithDetailsAsync()
    {
        // Detailed client queries therefore match plain GetQueryableAsync results.
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
