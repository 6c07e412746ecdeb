/*
 * Stores a nullable enum as its lowercase member name and stores null when there is no value.
 * Reading parses names case-insensitively, and null or blank text becomes the given default.
 */
using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Data.Context.ValueConverters;

public sealed class NullableEnumStringConverter<TEnum> : ValueConverter<TEnum?, string>
    where TEnum : struct, Enum
{
    /// <summary>
    /// Stored text that matches no member makes Enum.Parse throw.
    /// </summary>
    public NullableEnumStringConverter(TEnum readDefault)
        : base(
            convertToProviderExpression: v =>
                v.HasValue ? v.Value.ToString().ToLowerInvariant() : null,
            convertFromProviderExpression: v =>
                string.IsNullOrWhiteSpace(v) == true
                    ? readDefault
                    : Enum.Parse<TEnum>(v, ignoreCase: true)
        )
    {
    }
}
