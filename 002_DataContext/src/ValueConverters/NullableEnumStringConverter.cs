using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Data.Context.ValueConverters;

public sealed class NullableEnumStringConverter<TEnum> : ValueConverter<TEnum?, string>
    where TEnum : struct, Enum
{
    public NullableEnumStringConverter(TEnum readDefault)
        : base(
            convertToProviderExpression: (Expression<Func<TEnum?, string>>)(v =>
                v.HasValue ? v.Value.ToString().ToLowerInvariant() : null),
            convertFromProviderExpression: (Expression<Func<string, TEnum?>>)(v =>
                string.IsNullOrWhiteSpace(v) == true
                    ? readDefault
                    : (TEnum?)Enum.Parse<TEnum>(v, ignoreCase: true))
        )
    {
    }
}
