/*
 * Accepts one uploaded file in a modal and forwards its name and full contents to the upload
 * record import service, then answers with an empty 204 response.
 */
using Zalvotia.Ics.OverUnderBreak.Records;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Http;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Records.UploadRecord
{
    public class ImportModalModel : OverUnderBreakPageModel
    {
        [Required]
        [Display(Name = "UploadRecordExcelFiles")]
        [DataType(DataType.Upload)]
        public IFormFile UploadFile { get; set; }

        /// <summary>
        /// Resolved from the lazy service provider when the property is read, so the service is
        /// only obtained when a post with a file reaches the import call.
        /// </summary>
        private IUploadRecordSuperAppService Service =>
            LazyServiceProvider.GetRequiredService<IUploadRecordSuperAppService>();

        public virtual async Task<IActionResult> OnPostAsync()
        {
            if (UploadFile != null)
            {
                await Service.ImportAsync(UploadFile.FileName, await UploadFile.GetAllBytesAsync());
            }

            return NoContent();
        }
    }
}
