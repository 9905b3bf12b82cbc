/*
 * Provides EF Core persistence for nodes through the Subside context, overriding the detailed
 * query so nodes come back with their client loaded.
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

public class SubsideNodeRepository : EfCoreRepository<ISubsideDbContext, SubsideNode, Guid>, ISubsideNodeRepository
{
    public SubsideNodeRepository(IDbContextProvider<ISubsideDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<SubsideNode>> WithDetailsAsync()
    {
        // IncludeDetails runs with its default of true, adding the Client include to the base
        // queryable.
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
