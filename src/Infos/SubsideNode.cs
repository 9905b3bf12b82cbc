/*
 * Node aggregate: a Guid Id plus a Client reference, null until set or loaded.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Iot.Subside.Infos;

public class SubsideNode : AggregateRoot<Guid>
{
    public SubsideClient Client { get; set; }

    protected SubsideNode()
    {
    }

    public SubsideNode(Guid id)
        : base(id)
    {
    }
}
