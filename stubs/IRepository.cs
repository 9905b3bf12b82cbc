// Stand-in for Volo.Abp.Ddd.Domain (not served here): only the members this project calls.
using System.Linq;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : class
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<IQueryable<TEntity>> WithDetailsAsync();
}
