/*
 * Registers this application's AutoMapper profiles. The module adds its own assembly to the mapper
 * options, and the profile found in that assembly defines the tunnel maps.
 */
using AutoMapper;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;

namespace Zalvotia.Ics.OverUnderBreak;

public class OverUnderBreakApplicationContractsModule : AbpModule;

[DependsOn(typeof(OverUnderBreakApplicationContractsModule), typeof(AbpAutoMapperModule))]
public class OverUnderBreakApplicationModule : AbpModule
{
    /// <summary>
    /// AddMaps with no argument leaves validation off for this assembly.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<OverUnderBreakApplicationModule>());
}

public class OverUnderBreakApplicationAutoMapperProfile : Profile
{
    public OverUnderBreakApplicationAutoMapperProfile()
    {
        CreateMap<TunnelInfo, TunnelInfoDto>();
        // MemberList.None turns off the unmapped-member check for this map; the entity's Id has no
        // counterpart in the input.
        CreateMap<CreateUpdateTunnelInfoDto, TunnelInfo>(MemberList.None);
    }
}
