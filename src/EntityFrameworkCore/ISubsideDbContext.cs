/*
 * Declares the contract for the Subside database context, exposing client, node and record sets
 * under the "Subside" connection string name.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;

namespace Zalvotia.Iot.Subside.EntityFrameworkCore;

[ConnectionStringName("Subside")]
public interface ISubsideDbContext : IEfCoreDbContext
{
    DbSet<SubsideClient> SubsideClients { get; set; }
    DbSet<SubsideNode> SubsideNodes { get; set; }
    DbSet<SubsideRecord> SubsideRecords { get; set; }
}
