/*
 * Base for the OverUnderBreak page models, setting the localization resource and the AutoMapper
 * context that the web module registers.
 */
using Zalvotia.Ics.OverUnderBreak.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages;
public abstract class OverUnderBreakPageModel : AbpPageModel
{
    protected OverUnderBreakPageModel()
    {
        LocalizationResourceType = typeof(OverUnderBreakResource);
        ObjectMapperContext = typeof(OverUnderBreakWebModule);
    }
}
