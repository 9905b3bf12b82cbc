// Stand-in for Volo.Abp.Ddd.Domain (not served here): only the members this project calls.
namespace Volo.Abp.Domain.Entities;

public abstract class AggregateRoot<TKey>
{
    public TKey Id { get; protected set; }

    protected AggregateRoot()
    {
    }

    protected AggregateRoot(TKey id)
    {
        Id = id;
    }
}
