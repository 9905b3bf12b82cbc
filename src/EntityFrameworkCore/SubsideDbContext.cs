/*
 * Implements the Subside context contract on ABP's EF Core base class, binds it to the "Subside"
 * connection string and hands table mapping to ConfigureSubside.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;

namespace Zalvotia.Iot.Subside.EntityFrameworkCore;

[ConnectionStringName("Subside")]
public class SubsideDbContext : AbpDbContext<SubsideDbContext>, ISubsideDbContext
{
    public DbSet<SubsideClient> SubsideClients { get; set; }
    public DbSet<SubsideNode> SubsideNodes { get; set; }
    public DbSet<SubsideRecord> SubsideRecords { get; set; }

    public SubsideDbContext(DbContextOptions<SubsideDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Runs ABP's own model setup before the Subside entities are mapped on top of it.
        base.OnModelCreating(builder);
        builder.ConfigureSubside();
    }
}
