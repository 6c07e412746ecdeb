using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

/// <summary>
/// The JalmeRel packaging print settings to write: per BOM the template code and whether the
/// packing centre's alternative code is used, per packing centre its alternative code, per
/// production terminal whether JalmeRel packaging print is active.
/// </summary>
public class JalmeRelPackagingPrintSettingsUpdateRequest
{
    public List<BomPatch> Boms { get; set; } = [];
    public List<LocationPatch> Locations { get; set; } = [];
    public List<TerminalPatch> Terminals { get; set; } = [];

    public static JalmeRelPackagingPrintSettingsUpdateRequest Make(List<BOM> boms, List<Location> locations, List<Terminal> terminals)
        => new()
        {
            Boms = [.. boms.Select(b => new BomPatch
            {
                BomId = b.Id!.Value,
                JalmeRelPackagingTemplateCode = b.JalmeRelPackagingTemplateCode,
                JalmeRelUseAltPackingCenterCode = b.JalmeRelUseAltPackingCenterCode
            })],
            Locations = [.. locations.Select(l => new LocationPatch
            {
                LocationId = l.Id!.Value,
                PackingCentreAltCode = l.PackingCentreAltCode
            })],
            Terminals = [.. terminals.Select(t => new TerminalPatch
            {
                TerminalId = t.Id!.Value,
                IsJalmeRelPackagingPrintActive = t.IsJalmeRelPackagingPrintActive
            })]
        };

    public class BomPatch
    {
        public Guid BomId { get; set; }
        public string JalmeRelPackagingTemplateCode { get; set; } = string.Empty;
        public bool JalmeRelUseAltPackingCenterCode { get; set; }
    }

    public class LocationPatch
    {
        public Guid LocationId { get; set; }
        public string PackingCentreAltCode { get; set; } = string.Empty;
    }

    public class TerminalPatch
    {
        public Guid TerminalId { get; set; }
        public bool IsJalmeRelPackagingPrintActive { get; set; }
    }
}

/// <summary>
/// Ids of the rows the update changed.
/// </summary>
public class JalmeRelPackagingPrintSettingsUpdateResult
{
    public List<Guid> UpdatedProductIds { get; set; } = [];
    public List<Guid> UpdatedLocationIds { get; set; } = [];
    public List<Guid> UpdatedTerminalIds { get; set; } = [];
}
