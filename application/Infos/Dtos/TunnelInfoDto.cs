/*
 * Carry tunnel fields between the pages and the service. The create/update shape has no Id, and
 * the read shape adds one.
 */
namespace Zalvotia.Ics.OverUnderBreak.Infos.Dtos;

public class CreateUpdateTunnelInfoDto
{
    public string Name { get; set; }
    public string SortName { get; set; }
    public string PileType { get; set; }
    public float SmallPile { get; set; }
    public float BigPile { get; set; }
    public string Description { get; set; }
}

public class TunnelInfoDto : CreateUpdateTunnelInfoDto
{
    public Guid Id { get; set; }
}
