// Stand-in for Volo.Abp.EntityFrameworkCore (not served here): only the members this project calls.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

public interface IEfCoreDbContext
{
    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}

public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
    where TDbContext : DbContext
{
    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }
}

public interface IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    Task<TDbContext> GetDbContextAsync();
}

public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    private readonly TDbContext _dbContext;

    public DbContextProvider(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<TDbContext> GetDbContextAsync()
    {
        // This stub hands back the scope's injected context directly; ABP's provider takes the
        // context from the current unit of work and throws outside one.
        return Task.FromResult(_dbContext);
    }
}

// The host picks the database provider: (builder, connection string).
public class AbpDbContextOptions
{
    public Action<DbContextOptionsBuilder, string> ConfigureProvider { get; set; }
}

public class AbpDbContextRegistrationOptions
{
    public IServiceCollection Services { get; init; }

    public void AddRepository<TEntity, TRepository>()
        where TEntity : class
    {
        foreach (var repositoryInterface in typeof(TRepository).GetInterfaces())
        {
            Services.AddTransient(repositoryInterface, typeof(TRepository));
        }
    }
}

public static class AbpEfCoreServiceCollectionExtensions
{
    public static IServiceCollection AddAbpDbContext<TDbContext>(
        this IServiceCollection services,
        Action<AbpDbContextRegistrationOptions> optionsBuilder)
        where TDbContext : AbpDbContext<TDbContext>
    {
        // Here a context type without the attribute throws; ABP falls back to the type's full name
        // as the connection string name.
        var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
        services.AddDbContext<TDbContext>((serviceProvider, builder) =>
        {
            var connectionString = serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(name);
            serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureProvider(builder, connectionString);
        });

        foreach (var contextInterface in typeof(TDbContext).GetInterfaces()
            .Where(x => x != typeof(IEfCoreDbContext) && typeof(IEfCoreDbContext).IsAssignableFrom(x)))
        {
            services.AddScoped(contextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
        }

        optionsBuilder(new AbpDbContextRegistrationOptions { Services = services });
        return services;
    }
}

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
    }
}
