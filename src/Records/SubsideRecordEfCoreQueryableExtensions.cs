/*
 * Lets record queries eagerly load each record's Node and that node's Client in one include chain;
 * false skips both.
 */
using Zalvotia.Iot.Subside.Infos;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Zalvotia.Iot.Subside.Records;

public static class SubsideRecordEfCoreQueryableExtensions
{
    public static IQueryable<SubsideRecord> IncludeDetails(this IQueryable<SubsideRecord> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable.Include(x => x.Node.Client);
    }
}
