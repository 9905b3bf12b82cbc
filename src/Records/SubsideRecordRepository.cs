/*
 * Provides EF Core persistence for records through the Subside context, making detailed queries
 * load the two-level Node then Client chain.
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

namespace Zalvotia.Iot.Subside.Records;

public class SubsideRecordRepository : EfCoreRepository<ISubsideDbContext, SubsideRecord, Guid>, ISubsideRecordRepository
{
    public SubsideRecordRepository(IDbContextProvider<ISubsideDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Each detailed query gets both Node and Node.Client loaded, so callers can read
    /// record.Node.Client without further lookups.
    /// </summary>
    public override async Task<IQueryable<SubsideRecord>> WithDetailsAsync()
    {
        // Uses the extension method defined in SubsideRecordEfCoreQueryableExtensions.
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
