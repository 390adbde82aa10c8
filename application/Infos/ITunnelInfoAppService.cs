using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;

namespace Zalvotia.Ics.OverUnderBreak.Infos;

public interface ITunnelInfoAppService
{
    Task<TunnelInfoDto> GetAsync(Guid id);
    Task<List<TunnelInfoDto>> GetListAsync(string name, string sortName);
    Task<TunnelInfoDto> CreateAsync(CreateUpdateTunnelInfoDto input);
    Task<TunnelInfoDto> UpdateAsync(Guid id, CreateUpdateTunnelInfoDto input);
}
