// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry here serves: a
// repository that hands on to EF Core. With no unit of work here, an insert is saved at once.
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

/// <summary>
/// A repository of <typeparamref name="TEntity"/> over the DbContext <typeparamref name="TDbContext"/>.
/// </summary>
public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
    where TDbContext : DbContext
    where TEntity : class
{
    private readonly TDbContext _dbContext;

    /// <summary>
    /// Creates the repository over the given DbContext.
    /// </summary>
    public EfCoreRepository(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// The entity's table, for queries of subclasses.
    /// </summary>
    protected Task<DbSet<TEntity>> GetDbSetAsync() => Task.FromResult(_dbContext.Set<TEntity>());

    /// <inheritdoc />
    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        _dbContext.Set<TEntity>().Add(entity);
        await _dbContext.SaveChangesAsync();
        return entity;
    }

    /// <inheritdoc />
    public async Task<TEntity?> FindAsync(TKey id) => await _dbContext.Set<TEntity>().FindAsync(id);
}
