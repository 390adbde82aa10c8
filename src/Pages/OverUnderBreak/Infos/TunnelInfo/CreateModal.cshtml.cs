/*
 * Handles the create form of the tunnel info modal: the posted view model is mapped to a create
 * DTO and passed to the tunnel info app service.
 */
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;
using Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo
{
    public class CreateModalModel : OverUnderBreakPageModel
    {
        [BindProperty]
        public CreateEditTunnelInfoViewModel ViewModel { get; set; }
        
        private readonly ITunnelInfoAppService _service;
        public CreateModalModel(ITunnelInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Maps through the mapper context set in OverUnderBreakPageModel, so this view model
            // to DTO map must be defined in this module's profile.
            var dto = ObjectMapper.Map<CreateEditTunnelInfoViewModel, CreateUpdateTunnelInfoDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
