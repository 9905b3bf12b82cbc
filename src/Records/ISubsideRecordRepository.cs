/*
 * Repository for SubsideRecord aggregates by Guid key; it adds no members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Iot.Subside.Records;

public interface ISubsideRecordRepository : IRepository<SubsideRecord, Guid>
{
}
