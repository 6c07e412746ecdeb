using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Data.Context.ValueConverters;

/// <summary>
/// Stores an enum as its lower-case name; an empty column reads back as readDefault.
/// </summary>
public sealed class EnumStringConverter<TEnum> : ValueConverter<TEnum, string>
    where TEnum : struct, Enum
{
    public EnumStringConverter(TEnum readDefault = default)
        : base(
            convertToProviderExpression: v =>
                v.ToString().ToLowerInvariant(),
            convertFromProviderExpression: v =>
                string.IsNullOrWhiteSpace(v) == true
                    ? readDefault
                    : Enum.Parse<TEnum>(v, ignoreCase: true)
        )
    {
    }
}
