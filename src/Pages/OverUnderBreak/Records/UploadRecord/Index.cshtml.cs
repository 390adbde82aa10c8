/*
 * Backs the upload record list page, where OnGetAsync does no server work and the nested filter
 * type declares the filter fields with their localized labels.
 */
using Zalvotia.Ics.OverUnderBreak.Records;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.OverUnderBreak.Localization;
using System.Threading.Tasks;
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.OverUnderBreak.Enums;

namespace Zalvotia.Ics.OverUnderBreak.Web.Pages.OverUnderBreak.Records.UploadRecord
{
    public class IndexModel : OverUnderBreakPageModel
    {

        public UploadRecordFilterInput UploadRecordFilter { get; set; }
        
        public virtual async Task OnGetAsync()
        {
            
            await Task.CompletedTask;
        }

        public class UploadRecordFilterInput
        {
            /// <summary>
            /// StartDate and EndDate share the UploadRecordRecordTime label. Every filter here is
            /// nullable, so each field can be left empty.
            /// </summary>
            [Display(Name = "UploadRecordRecordTime")]
            public DateTime? StartDate {get; set;}
            [Display(Name = "UploadRecordRecordTime")]
            public DateTime? EndDate {get; set;}
            [Display(Name = "UploadRecordTunnelId")]
            public Guid? TunnelId { get; set; }
            /// <summary>
            /// Holds a RecordType enum value, or null when no type is chosen.
            /// </summary>
            [Display(Name = "UploadRecordType")]
            public RecordType? Type { get; set; }
        }
    }
}
