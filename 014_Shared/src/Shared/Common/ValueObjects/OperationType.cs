/*
 * A value object with a fixed set of predefined operation types, each a code paired with a display
 * name. FromCode looks a type up by code among the predefined instances, and List exposes those
 * instances. A parameterless constructor and settable properties let deserializers fill instances
 * that are not among the predefined ones.
 */
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Value object representing configured operation types persisted in the database.
/// </summary>
public record OperationType
{
    /// <summary>
    /// None of the predefined instances pass canBeUsedInPackSpec, so every one of them has it
    /// false.
    /// </summary>
    public static readonly OperationType Incoming = new(OperationTypeCode.Incoming, "Entrada");
    public static readonly OperationType Outgoing = new(OperationTypeCode.Outgoing, "Saída");
    public static readonly OperationType Internal = new(OperationTypeCode.Internal, "Interna");
    public static readonly OperationType External = new(OperationTypeCode.External, "Externa");
    public static readonly OperationType Hatchery = new(OperationTypeCode.Hatchery, "Incubação");
    public static readonly OperationType Adjustment = new(OperationTypeCode.Adjustment, "Ajuste");
    public static readonly OperationType PackagingConversion = new(OperationTypeCode.PackagingConversion, "Conversão de Embalagem");
    public static readonly OperationType Production = new(OperationTypeCode.Production, "Produção");
    public static readonly OperationType ProductionIn = new(OperationTypeCode.ProductionIn, "Entrada de Produção");
    public static readonly OperationType ProductionOut = new(OperationTypeCode.ProductionOut, "Saída de Produção");

    /// <summary>
    /// Static fields initialise in textual order. This list must stay below the instances, or it
    /// would be filled with nulls.
    /// </summary>
    private static readonly List<OperationType> _all =
        [Incoming, Outgoing, Internal, External, Hatchery, Adjustment, PackagingConversion, Production, ProductionIn, ProductionOut];

    /// <summary>
    /// Returns the same list instance, not a copy, so changes made by a caller also affect
    /// FromCode.
    /// </summary>
    public static List<OperationType> List() => _all;

    /// <summary>
    /// Returns the first predefined instance with a matching code and throws ArgumentException for
    /// a code that is not in the list. It never returns a deserialized instance.
    /// </summary>
    public static OperationType FromCode(OperationTypeCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    /// <summary>
    /// Parameterless constructor required for deserialization.
    /// </summary>
    public OperationType()
    {
    }

    public OperationType(OperationTypeCode code,
        string? name,
        bool canBeUsedInPackSpec = false)
    {
        Code = code;
        Name = name;
        CanBeUsedInPackSpec = canBeUsedInPackSpec;
    }

    /// <summary>
    /// Operation type code.
    /// </summary>
    [Required]
    public OperationTypeCode Code { get; set; }

    /// <summary>
    /// Operation type name.
    /// </summary>
    [Required]
    [StringLength(255, ErrorMessage = "Name must be between {2} and {1} characters long.")]
    public string? Name { get; set; }

    /// <summary>
    /// Indicates whether this operation is displayed in Pack Spec add operation options.
    /// </summary>
    [Required]
    public bool CanBeUsedInPackSpec { get; set; }
}
