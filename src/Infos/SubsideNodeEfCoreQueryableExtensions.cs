/*
 * Lets node queries eagerly load each node's Client when include is true; false returns the query
 * untouched.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Zalvotia.Iot.Subside.Infos;

public static class SubsideNodeEfCoreQueryableExtensions
{
    public static IQueryable<SubsideNode> IncludeDetails(this IQueryable<SubsideNode> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable.Include(x => x.Client);
    }
}
