using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Kind of lot and which traceability properties its lots carry. The Id constants are the fixed
/// ids of the seed rows that ship with the schema.
/// </summary>
public class LotType : BaseDbEntity
{
    public static readonly Guid RawEggId = new("8A42A452-2D61-4BF2-8971-6FF74793DC09");
    public static readonly Guid IndustryEggId = new("E5D5ED93-DC9D-4CE7-BD70-A24CAD7F2632");
    public static readonly Guid FinishedProductId = new("C90A0837-AD22-46E5-B42D-CD858C6A3CF8");
    public static readonly Guid CustomId = new("88242CB0-CB1F-4160-879C-67A74D52FE38");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
}
