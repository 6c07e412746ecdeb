namespace Shared.Common.Models;

/// <summary>Access level of a generated setter.</summary>
public enum AccessLevel
{
    Public,
    Protected,
    Internal,
    Private
}

/// <summary>
/// Marks a backing field of an entity model that stands for a property delegated to the wrapped
/// entity: the property of the same name (without the leading underscore) reads and writes
/// <c>_entity</c> through SetProperty, then runs <paramref name="OnSet"/>. The properties are
/// written out in the model's *.Delegated.cs partial file.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public sealed class GenerateDelegatedEntityPropertyAttribute(
    string? OnSet = null,
    bool ShowDownStreamUsage = false,
    string? ReferencedByProperty = null) : Attribute
{
    /// <summary>Statements run after the value is set (<c>value</c> is the new value).</summary>
    public string? OnSet { get; } = OnSet;

    /// <summary>The property is shown where the documents that follow this one use it.</summary>
    public bool ShowDownStreamUsage { get; } = ShowDownStreamUsage;

    /// <summary>A property whose value is read from this one; it is re-raised with it.</summary>
    public string? ReferencedByProperty { get; } = ReferencedByProperty;

    public AccessLevel SetterAccessLevel { get; set; } = AccessLevel.Public;
}

/// <summary>
/// Marks an [ObservableProperty] of an entity model that is not stored in the entity (view state
/// kept beside the delegated entity properties).
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public sealed class NotifyDelegatedEntityPropertyChangedAttribute : Attribute
{
}
