/*
 * Imports spreadsheet rows of break readings as records and items, and lists them back. Import
 * first checks every tunnel name. It then groups the rows into one record per tunnel, time and
 * type, with one item per row. The listing methods load everything and filter in memory.
 */
using MiniExcelLibs;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.OverUnderBreak.Enums;
using Zalvotia.Ics.OverUnderBreak.Infos;

namespace Zalvotia.Ics.OverUnderBreak.Records;

public class UploadRecordSuperAppService(IRepository<UploadRecord, Guid> recordRepository,
    IRepository<UploadRecordItem, Guid> itemRepository, IRepository<TunnelInfo, Guid> tunnelRepository)
    : IUploadRecordSuperAppService, ITransientDependency
{
    public async Task ImportAsync(string fileName, byte[] bytes)
    {
        var tunnels = await tunnelRepository.GetListAsync();
        // Query<ImportRow> reads the first sheet and takes its first row as headers, matched to
        // the ImportRow property names.
        var rows = MiniExcel.Query<ImportRow>(new MemoryStream(bytes)).ToList();
        // Every row is checked before anything is inserted, so one unknown name rejects the whole
        // file and stores none of it.
        var unknown = rows.FirstOrDefault(row => tunnels.All(tunnel => tunnel.Name != row.TunnelName));
        if (unknown != null) throw new UserFriendlyException($"No tunnel is named {unknown.TunnelName}.");
        // Rows that share a tunnel, time and type make one record. For example, two OverBreak rows
        // of tunnel A at the same time plus one row of B give two records, holding two items and
        // one item. If two tunnels share a name, First picks the earlier listed.
        foreach (var group in rows.GroupBy(row => (tunnels.First(tunnel => tunnel.Name == row.TunnelName).Id, row.RecordTime, row.Type)))
        {
            var record = await recordRepository.InsertAsync(new UploadRecord(Guid.NewGuid())
                { TunnelId = group.Key.Id, RecordTime = group.Key.RecordTime, Type = group.Key.Type, FileName = fileName });
            foreach (var row in group)
                await itemRepository.InsertAsync(new UploadRecordItem(Guid.NewGuid()) { UploadRecordId = record.Id, Pile = row.Pile, Value = row.Value });
        }
    }

    /// <summary>
    /// Both date bounds are inclusive, and a null argument skips its filter.
    /// </summary>
    public async Task<List<UploadRecord>> GetListAsync(DateTime? startDate, DateTime? endDate, Guid? tunnelId, RecordType? type) =>
        (await recordRepository.GetListAsync()).WhereIf(startDate.HasValue, record => record.RecordTime >= startDate)
        .WhereIf(endDate.HasValue, record => record.RecordTime <= endDate).WhereIf(tunnelId.HasValue, record => record.TunnelId == tunnelId)
        .WhereIf(type.HasValue, record => record.Type == type).ToList();

    public Task<List<UploadRecordItem>> GetItemListAsync() => itemRepository.GetListAsync();

    public class ImportRow
    {
        public string TunnelName { get; set; }
        public DateTime RecordTime { get; set; }
        public RecordType Type { get; set; }
        public float Pile { get; set; }
        public float Value { get; set; }
    }
}
