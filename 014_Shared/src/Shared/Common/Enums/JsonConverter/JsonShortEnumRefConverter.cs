using System.Text.Json;
using System.Text.Json.Serialization;

namespace Shared.Common.Enums.JsonConverter;

/// <summary>
/// Writes an enum as its member name (the short reference, e.g. "Receipt") and reads it back from
/// that name (case-insensitive) or from its number.
/// </summary>
public sealed class JsonShortEnumRefConverter<TEnum> : JsonConverter<TEnum>
    where TEnum : struct, Enum
{
    public override TEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Number && reader.TryGetInt32(out var number))
        {
            return (TEnum)Enum.ToObject(typeof(TEnum), number);
        }

        if (reader.TokenType == JsonTokenType.String
            && Enum.TryParse<TEnum>(reader.GetString(), ignoreCase: true, out var value))
        {
            return value;
        }

        throw new JsonException($"Invalid {typeof(TEnum).Name} value.");
    }

    public override void Write(Utf8JsonWriter writer, TEnum value, JsonSerializerOptions options)
        => writer.WriteStringValue(value.ToString());
}
