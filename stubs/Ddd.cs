// Stand-in for ABP's DDD packages and database provider: repositories keep the entities in memory.
using System.Collections.Immutable;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>(TKey id)
    {
        public TKey Id { get; } = id;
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

        /// <summary>
        /// An unknown id makes Single throw InvalidOperationException here, whereas ABP's
        /// repositories throw EntityNotFoundException.
        /// </summary>
        public Task<TEntity> GetAsync(TKey id) => Task.FromResult(_entities.Single(entity => entity.Id.Equals(id)));

        public Task<List<TEntity>> GetListAsync() => Task.FromResult(_entities.ToList());

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            ImmutableInterlocked.Update(ref _entities, entities => entities.Add(entity));
            return Task.FromResult(entity);
        }
    }
}
