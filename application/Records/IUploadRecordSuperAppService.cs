/*
 * Contract for importing a spreadsheet of break readings, and for listing the stored records,
 * filtered or whole, with their items.
 */
using Zalvotia.Ics.OverUnderBreak.Enums;

namespace Zalvotia.Ics.OverUnderBreak.Records;

public interface IUploadRecordSuperAppService
{
    Task ImportAsync(string fileName, byte[] bytes);
    Task<List<UploadRecord>> GetListAsync(DateTime? startDate, DateTime? endDate, Guid? tunnelId, RecordType? type);
    Task<List<UploadRecordItem>> GetItemListAsync();
}
