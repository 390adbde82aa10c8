/*
 * Landing page model whose OnGet does no work, so only the view renders.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Home;

public class IndexModel : OverUnderBreakPageModel
{
    public void OnGet()
    {
    }
}
