/*
 * Registers this assembly's web layer with the host after the listed dependency modules. Data
 * annotation labels are localized through OverUnderBreakResource, and the menu contributor and
 * embedded files are added. An AutoMapper object mapper is keyed to this module, which is the same
 * context that OverUnderBreakPageModel selects.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.OverUnderBreak.Localization;
using Zalvotia.Ics.OverUnderBreak.Web.Menus;
using Zalvotia.Ics.Theme.Home;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.OverUnderBreak.Web;

[DependsOn(
    typeof(OverUnderBreakApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule))]
public class OverUnderBreakWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Pre-configuration runs before ConfigureServices, so Display names such as TunnelInfoName
        // resolve through OverUnderBreakResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                   typeof(OverUnderBreakResource),
                   typeof(OverUnderBreakWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly as an MVC application part only once, so that its Razor pages are
            // discovered.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(OverUnderBreakWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new OverUnderBreakMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<OverUnderBreakWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<OverUnderBreakWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate on, the mapping configuration is checked during setup, so a
            // destination member with no source fails at startup.
            options.AddMaps<OverUnderBreakWebModule>(validate: true);
        });

        Configure<Microsoft.AspNetCore.Mvc.RazorPages.RazorPagesOptions>(options =>
        {
        });
    }
}
