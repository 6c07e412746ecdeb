using Shared.Common.Enums;

namespace Shared.Common.ValueObjects
{
    // =========================
    // Value objects
    // =========================
    public sealed record Permission(
        string Code,
        PermissionAreaCode AreaCode,
        string Name,
        string Description,
        string Action,
        int SortOrder
    )
    {
        public PermissionArea Area { get; init; } = PermissionArea.From(AreaCode);
    }

    public record PermissionArea(PermissionAreaCode Code, string Name)
    {
        public static PermissionArea From(PermissionAreaCode code)
        {
            return code switch
            {
                PermissionAreaCode.Access => new PermissionArea(PermissionAreaCode.Access, "Access"),
                PermissionAreaCode.Security => new PermissionArea(PermissionAreaCode.Security, "Security"),
                PermissionAreaCode.System => new PermissionArea(PermissionAreaCode.System, "System"),
                PermissionAreaCode.Configuration => new PermissionArea(PermissionAreaCode.Configuration, "Configuration"),
                PermissionAreaCode.Collection => new PermissionArea(PermissionAreaCode.Collection, "Collection"),
                PermissionAreaCode.Sales => new PermissionArea(PermissionAreaCode.Sales, "Sales"),
                PermissionAreaCode.Purchasing => new PermissionArea(PermissionAreaCode.Purchasing, "Purchasing"),
                PermissionAreaCode.Stocks => new PermissionArea(PermissionAreaCode.Stocks, "Stocks"),
                PermissionAreaCode.Production => new PermissionArea(PermissionAreaCode.Production, "Production"),
                PermissionAreaCode.Shipping => new PermissionArea(PermissionAreaCode.Shipping, "Shipping"),
                PermissionAreaCode.Traceability => new PermissionArea(PermissionAreaCode.Traceability, "Traceability"),
                PermissionAreaCode.Reports => new PermissionArea(PermissionAreaCode.Reports, "Reports"),
                PermissionAreaCode.Integrations => new PermissionArea(PermissionAreaCode.Integrations, "Integrations"),
                _ => throw new ArgumentOutOfRangeException($"Unknown area code: {code}")
            };
        }
    }
}

namespace Shared.Common.Enums
{
    // =========================
    // Enums
    // =========================
    public enum PermissionAreaCode
    {
        Access = 0,
        Security = 1,
        System = 2,
        Configuration = 3,
        Collection = 4,
        Sales = 5,
        Purchasing = 6,
        Stocks = 7,
        Production = 8,
        Shipping = 9,
        Traceability = 10,
        Reports = 11,
        Integrations = 12
    }
}
