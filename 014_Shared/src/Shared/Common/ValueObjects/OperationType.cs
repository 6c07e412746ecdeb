using Shared.Common.Database;
using Shared.Common.Enums;
using Shared.Common.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Value object representing configured operation types persisted in the database.
/// </summary>
[AutoPolymorphism(TypeDiscriminatorPropertyName = "discriminator")]
[AutoPolymorphicDerivedType(typeof(OperationType), nameof(ValueObjectType.OperationType))]
public record OperationType
{
    /// <summary>
    /// Parameterless constructor required for deserialization.
    /// </summary>
    public OperationType()
    {
    }

    /// <summary>
    /// CanBeUsedInPackSpec is false unless passed. Name is not checked here. The StringLength rule
    /// applies only when the object is validated.
    /// </summary>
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
