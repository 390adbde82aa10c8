/*
 * Stored tunnel entity whose field names match the DTO's one for one, so AutoMapper can copy them
 * by name.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.OverUnderBreak.Infos;

public class TunnelInfo(Guid id) : Entity<Guid>(id)
{
    public string Name { get; set; }
    public string SortName { get; set; }
    public string PileType { get; set; }
    public float SmallPile { get; set; }
    public float BigPile { get; set; }
    public string Description { get; set; }
}
