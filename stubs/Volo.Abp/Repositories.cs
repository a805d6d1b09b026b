// Stand-in for ABP (Volo.Abp.Domain.Repositories) and its MemoryDb provider: every repository keeps its entities
// in the application's one in-memory store and runs the predicates over them.
using System.Linq.Expressions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity> where TEntity : Entity
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);

    Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);

    Task DeleteAsync(Expression<Func<TEntity, bool>> predicate);
}

public interface IRepository<TEntity, TKey> : IRepository<TEntity> where TEntity : Entity<TKey>
{
}

public class MemoryDatabase : ISingletonDependency
{
    private readonly Dictionary<Type, object> _collections = new();

    public List<TEntity> Collection<TEntity>()
    {
        if (!_collections.TryGetValue(typeof(TEntity), out var collection))
            _collections[typeof(TEntity)] = collection = new List<TEntity>();
        return (List<TEntity>)collection;
    }
}

public abstract class MemoryDbRepository<TEntity>(MemoryDatabase database) : IRepository<TEntity>, ITransientDependency
    where TEntity : Entity
{
    private readonly List<TEntity> _collection = database.Collection<TEntity>();

    public Task<TEntity> InsertAsync(TEntity entity)
    {
        _collection.Add(entity);
        return Task.FromResult(entity);
    }

    /// <summary>
    /// Like GetListAsync and DeleteAsync, this runs the predicate over every stored entity with no
    /// data filter, so tenants are not separated, unlike ABP, whose repositories apply enabled
    /// filters such as IMultiTenant.
    /// </summary>
    public Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate)
    {
        return Task.FromResult(_collection.FirstOrDefault(predicate.Compile()));
    }

    public Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate)
    {
        return Task.FromResult(_collection.Where(predicate.Compile()).ToList());
    }

    public Task DeleteAsync(Expression<Func<TEntity, bool>> predicate)
    {
        _collection.RemoveAll(new Predicate<TEntity>(predicate.Compile()));
        return Task.CompletedTask;
    }
}

public abstract class MemoryDbRepository<TEntity, TKey>(MemoryDatabase database)
    : MemoryDbRepository<TEntity>(database), IRepository<TEntity, TKey> where TEntity : Entity<TKey>
{
}
