/*
 * Keeps client queries as they are: IncludeDetails returns the query unchanged whether include is
 * true or false.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Zalvotia.Iot.Subside.Infos;

public static class SubsideClientEfCoreQueryableExtensions
{
    public static IQueryable<SubsideClient> IncludeDetails(this IQueryable<SubsideClient> queryable, bool include = true)
    {
        return queryable;
    }
}
