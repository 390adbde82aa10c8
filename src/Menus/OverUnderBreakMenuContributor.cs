/*
 * Adds the four top-level menu entries, each with a localized title and a URL under
 * /OverUnderBreak/.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.OverUnderBreak.Localization;

namespace Zalvotia.Ics.OverUnderBreak.Web.Menus;

public class OverUnderBreakMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<OverUnderBreakResource>>();
        // The localizer looks each name up in OverUnderBreakResource. TunnelInfo, for example,
        // becomes an item linking to /OverUnderBreak/Infos/TunnelInfo.
        foreach (var (name, url) in new[] { (OverUnderBreakMenus.Home, "Home"), (OverUnderBreakMenus.TunnelInfo, "Infos/TunnelInfo"),
                     (OverUnderBreakMenus.UploadRecord, "Records/UploadRecord"), (OverUnderBreakMenus.UploadRecordItem, "Records/UploadRecordItem") })
            context.Menu.Items.Add(new ApplicationMenuItem(l[name], "/OverUnderBreak/" + url));
        return Task.CompletedTask;
    }
}
