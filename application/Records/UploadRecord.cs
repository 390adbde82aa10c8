/*
 * A record is one tunnel's readings of one type at one time. Each item holds one pile and value
 * and points to its record through UploadRecordId.
 */
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.OverUnderBreak.Enums;

namespace Zalvotia.Ics.OverUnderBreak.Records;

public class UploadRecord(Guid id) : Entity<Guid>(id)
{
    public Guid TunnelId { get; set; }
    public DateTime RecordTime { get; set; }
    public RecordType Type { get; set; }
    public string FileName { get; set; }
}

public class UploadRecordItem(Guid id) : Entity<Guid>(id)
{
    public Guid UploadRecordId { get; set; }
    public float Pile { get; set; }
    public float Value { get; set; }
}
