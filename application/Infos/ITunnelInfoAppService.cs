/*
 * Contract for reading, filtering, creating and updating tunnels. The host resolves it to serve
 * the tunnel-infos API.
 */
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;

namespace Zalvotia.Ics.OverUnderBreak.Infos;

public interface ITunnelInfoAppService
{
    Task<TunnelInfoDto> GetAsync(Guid id);
    Task<List<TunnelInfoDto>> GetListAsync(string name, string sortName);
    Task CreateAsync(CreateUpdateTunnelInfoDto input);
    Task UpdateAsync(Guid id, CreateUpdateTunnelInfoDto input);
}
