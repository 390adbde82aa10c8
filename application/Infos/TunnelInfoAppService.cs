/*
 * Serves tunnels by mapping between the stored entity and its DTOs with AutoMapper.
 */
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;

namespace Zalvotia.Ics.OverUnderBreak.Infos;

public class TunnelInfoAppService(IRepository<TunnelInfo, Guid> repository, IMapper mapper) : ITunnelInfoAppService, ITransientDependency
{
    public async Task<TunnelInfoDto> GetAsync(Guid id) => mapper.Map<TunnelInfoDto>(await repository.GetAsync(id));

    /// <summary>
    /// Loads every tunnel, then keeps those whose Name and SortName contain the given text. A null
    /// or empty filter is skipped. Matching is case-sensitive, so sortName "S1" keeps "S12" but not
    /// "s1".
    /// </summary>
    public async Task<List<TunnelInfoDto>> GetListAsync(string name, string sortName) => mapper.Map<List<TunnelInfoDto>>((await repository.GetListAsync())
        .WhereIf(!name.IsNullOrEmpty(), tunnel => tunnel.Name.Contains(name)).WhereIf(!sortName.IsNullOrEmpty(), tunnel => tunnel.SortName.Contains(sortName)));

    /// <summary>
    /// Maps the input onto a new entity with a fresh Guid, so callers never choose the Id.
    /// </summary>
    public Task CreateAsync(CreateUpdateTunnelInfoDto input) => repository.InsertAsync(mapper.Map(input, new TunnelInfo(Guid.NewGuid())));

    /// <summary>
    /// Copies the input onto the same instance GetAsync returned, so the change lands on that
    /// loaded entity.
    /// </summary>
    public async Task UpdateAsync(Guid id, CreateUpdateTunnelInfoDto input) => mapper.Map(input, await repository.GetAsync(id));
}
