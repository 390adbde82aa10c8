/*
 * Edits one tunnel info record in a modal. A GET with an id loads the record into the form, and
 * the POST maps the form back and updates that same record.
 */
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;
using Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo
{
    public class EditModalModel : OverUnderBreakPageModel
    {
        /// <summary>
        /// SupportsGet lets the id arrive with the GET request, and HiddenInput renders it as a
        /// hidden field so the POST carries the same id back.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditTunnelInfoViewModel ViewModel { get; set; }

        private readonly ITunnelInfoAppService _service;
        public EditModalModel(ITunnelInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TunnelInfoDto, CreateEditTunnelInfoViewModel>(dto);
        }
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTunnelInfoViewModel, CreateUpdateTunnelInfoDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
