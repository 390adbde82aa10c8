/*
 * Backs the tunnel info list page, where OnGetAsync does no server work and the nested filter type
 * supplies labels for the name and sort name fields.
 */
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.OverUnderBreak.Localization;
using System.Threading.Tasks;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo
{
    public class IndexModel : OverUnderBreakPageModel
    {
        public TunnelInfoFilterInput TunnelInfoFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }

        public class TunnelInfoFilterInput
        {
            /// <summary>
            /// These Display names are localization keys, resolved through OverUnderBreakResource
            /// as configured in the web module.
            /// </summary>
            [Display(Name = "TunnelInfoName")]
            public string Name { get; set; }
            [Display(Name = "TunnelInfoSortName")]
            public string SortName { get; set; }
        }
    }
}
