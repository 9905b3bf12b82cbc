/*
 * Client aggregate with only a Guid Id, set by the public constructor.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Iot.Subside.Infos;

public class SubsideClient : AggregateRoot<Guid>
{
    protected SubsideClient()
    {
    }

    public SubsideClient(Guid id)
        : base(id)
    {
    }
}
