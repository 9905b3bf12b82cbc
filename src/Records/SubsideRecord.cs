/*
 * Record aggregate: a Guid Id and a Node reference, through which the client is reached.
 */
using System;
using Volo.Abp.Domain.Entities;
using Zalvotia.Iot.Subside.Infos;

namespace Zalvotia.Iot.Subside.Records;

public class SubsideRecord : AggregateRoot<Guid>
{
    public SubsideNode Node { get; set; }

    protected SubsideRecord()
    {
    }

    public SubsideRecord(Guid id)
        : base(id)
    {
    }
}
