/*
 * Maps the three Subside entities to tables whose names share a prefix and a schema, then lets ABP
 * apply its conventional setup to each.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Zalvotia.Iot.Subside.Infos;
using Zalvotia.Iot.Subside.Records;

namespace Zalvotia.Iot.Subside.EntityFrameworkCore;

public static class SubsideDbContextModelCreatingExtensions
{
    public static void ConfigureSubside(this ModelBuilder builder)
    {
        // Fails at once on a null builder instead of inside the entity mappings.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<SubsideClient>(b =>
        {
            b.ToTable(SubsideDbProperties.DbTablePrefix + "SubsideClients", SubsideDbProperties.DbSchema);
            // Applies ABP's standard mappings for whatever base-class properties the entity
            // inherits.
            b.ConfigureByConvention();
        });

        builder.Entity<SubsideNode>(b =>
        {
            b.ToTable(SubsideDbProperties.DbTablePrefix + "SubsideNodes", SubsideDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<SubsideRecord>(b =>
        {
            b.ToTable(SubsideDbProperties.DbTablePrefix + "SubsideRecords", SubsideDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
    }
}
