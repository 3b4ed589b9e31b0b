// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which no registry here serves: only the entity
// base classes, the repository interface and the module that the RoofBolter code uses.
using System.Threading.Tasks;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    /// <summary>
    /// The domain layer's module; it has nothing to configure here.
    /// </summary>
    public class AbpDddDomainModule : AbpModule
    {
    }
}

namespace Volo.Abp.Domain.Entities
{
    /// <summary>
    /// An entity with a primary key of type <typeparamref name="TKey"/>.
    /// </summary>
    public abstract class Entity<TKey>
    {
        /// <summary>
        /// The primary key.
        /// </summary>
        public virtual TKey Id { get; protected set; } = default!;

        /// <summary>
        /// Parameterless constructor for the ORM when loading rows.
        /// </summary>
        protected Entity() { }

        /// <summary>
        /// Creates the entity with the given key.
        /// </summary>
        protected Entity(TKey id)
        {
            Id = id;
        }
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    /// <summary>
    /// An aggregate root; ABP's audit fields are not part of this stand-in.
    /// </summary>
    public abstract class FullAuditedAggregateRoot<TKey> : Entity<TKey>
    {
        /// <summary>
        /// Parameterless constructor for the ORM when loading rows.
        /// </summary>
        protected FullAuditedAggregateRoot() { }

        /// <summary>
        /// Creates the aggregate root with the given key.
        /// </summary>
        protected FullAuditedAggregateRoot(TKey id) : base(id) { }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    /// <summary>
    /// Stores and finds entities of type <typeparamref name="TEntity"/> by key.
    /// </summary>
    public interface IRepository<TEntity, TKey> where TEntity : class
    {
        /// <summary>
        /// Stores a new entity and returns it.
        /// </summary>
        Task<TEntity> InsertAsync(TEntity entity);

        /// <summary>
        /// Finds the entity with the given key, or null when none has it.
        /// </summary>
        Task<TEntity?> FindAsync(TKey id);
    }
}
