namespace Shared.Common.Entities;

/// <summary>
/// Kind of product. The Id constants are the fixed ids of the seed rows that ship with the schema.
/// </summary>
public class ProductType : BaseDbEntity
{
    public static readonly Guid RawEggId = new("8374FB04-88C8-4163-812F-F68AC1D47B73");
    public static readonly Guid GradedEggId = new("9021FC02-C00C-48CB-875A-8C53D8C43558");
    public static readonly Guid PackagedEggId = new("5E874ED5-0833-4293-A27E-B0572806681A");
    public static readonly Guid ConsumableId = new("067E323E-09D3-4A26-92B4-9E29EFCA4AE3");
    public static readonly Guid PackingMaterialId = new("47F857C4-2964-439E-9868-27B0BA1197F9");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? LotTypeId { get; set; }

    public LotType? LotType { get; set; }
}
