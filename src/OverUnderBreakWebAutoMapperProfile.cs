using AutoMapper;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;
using Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo.ViewModels;

namespace Zalvotia.Ics.OverUnderBreak.Web;

/// <summary>
/// Maps between the tunnel view model and the application DTOs; both directions are needed because
/// the edit modal reads a DTO and posts back a view model.
/// </summary>
public class OverUnderBreakWebAutoMapperProfile : Profile
{
    public OverUnderBreakWebAutoMapperProfile()
    {
        /* You can configure your AutoMapper mapping configuration here.
         * Alternatively, you can split your mapping configurations
         * into multiple profile classes for a better organization. */
        CreateMap<TunnelInfoDto, CreateEditTunnelInfoViewModel>();
        // Only view model to create/update DTO is mapped, so create and edit post the same shape.
        CreateMap<CreateEditTunnelInfoViewModel, CreateUpdateTunnelInfoDto>();
    }
}
