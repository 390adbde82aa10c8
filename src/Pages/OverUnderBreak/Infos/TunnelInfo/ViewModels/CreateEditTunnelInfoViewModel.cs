/*
 * Form model shared by the create and edit tunnel info modals. It is mapped from TunnelInfoDto to
 * fill the edit form, and to CreateUpdateTunnelInfoDto on submit.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Infos.TunnelInfo.ViewModels
{
    public class CreateEditTunnelInfoViewModel
    {
        
        [Required]
        [Display(Name = "TunnelInfoName")]
        public string Name { get; set; }

        [Required]
        [Display(Name = "TunnelInfoSortName")]
        public string SortName { get; set; }

        [Required]
        [Display(Name = "TunnelInfoPileType")]
        public string PileType { get; set; }

        [Required]
        [Display(Name = "TunnelInfoSmallPile")]
        public float SmallPile { get; set; }

        [Required]
        [Display(Name = "TunnelInfoBigPile")]
        public float BigPile { get; set; }
        /// <summary>
        /// Description is the only field without Required, so it may be left empty, and it renders
        /// as a three-row text area.
        /// </summary>
        [TextArea(Rows = 3)]
        [Display(Name = "TunnelInfoDescription")]
        public string Description { get; set; }
    }
}
