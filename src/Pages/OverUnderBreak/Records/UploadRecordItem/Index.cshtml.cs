/*
 * Backs the upload record item list page, where OnGetAsync does no server work and the nested
 * filter type declares no fields, so the filter carries no values.
 */
using Zalvotia.Ics.OverUnderBreak.Records;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.OverUnderBreak.Localization;
using System.Threading.Tasks;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Records.UploadRecordItem
{
    public class IndexModel : OverUnderBreakPageModel
    {

        public UploadRecordItemFilterInput UploadRecordItemFilter { get; set; }
        
        public virtual async Task OnGetAsync()
        {
            
            await Task.CompletedTask;
        }

        public class UploadRecordItemFilterInput
        {
        }
    }
}
