/*
 * Maps each permission area code to a record that pairs the code with its display name. FromCode
 * builds PermissionArea instances on demand. Because PermissionArea is a record, two results for
 * the same code compare equal by value. A code with no matching arm throws instead of returning a
 * value.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects
{
    // =========================
    // Value objects
    // =========================
    // Permission itself is the closed catalogue in Permission.cs.
    public record PermissionArea(PermissionAreaCode Code, string Name)
    {
        /// <summary>
        /// Returns a new PermissionArea whose Name is the code's text label, so Sales yields
        /// (Sales, "Sales"). Each call allocates a fresh instance.
        /// </summary>
        public static PermissionArea FromCode(PermissionAreaCode code)
        {
            // The discard arm catches any code that is not listed, such as an integer cast to the
            // enum, and raises ArgumentOutOfRangeException naming that code.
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
