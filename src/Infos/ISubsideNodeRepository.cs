/*
 * Repository for SubsideNode aggregates by Guid key; it adds no members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Iot.Subside.Infos;

public interface ISubsideNodeRepository : IRepository<SubsideNode, Guid>
{
}
