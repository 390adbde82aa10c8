// Stand-in for ABP's DDD packages and database provider: entities, and repositories that keep them in memory for
// the life of the process.
using System.Collections.Immutable;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>(TKey id)
    {
        public TKey Id { get; protected set; } = id;
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
    {
        Task<TEntity> GetAsync(TKey id);
        Task<List<TEntity>> GetListAsync();
        Task<TEntity> InsertAsync(TEntity entity);
    }

    public class InMemoryRepository<TEntity, TKey> : IRepository<TEntity, TKey> where TEntity : Entity<TKey>
    {
        private ImmutableList<TEntity> _entities = [];

        public Task<TEntity> GetAsync(TKey id) => Task.FromResult(_entities.Single(entity => entity.Id.Equals(id)));

        public Task<List<TEntity>> GetListAsync() => Task.FromResult(_entities.ToList());

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            ImmutableInterlocked.Update(ref _entities, entities => entities.Add(entity));
            return Task.FromResult(entity);
        }
    }
}
