namespace Shared.Common.Util;

public static class LuhnUtil
{
    // Luhn over a digit-only body. Right-to-left, starting at position 1
    // (the rightmost digit is doubled).
    public static int ComputeLuhnCheckDigit(string numericBody)
    {
        var sum = 0;
        // The body excludes the check digit, so its rightmost digit sits in a doubled position.
        bool doubleNext = true;

        for (var i = numericBody.Length - 1; i >= 0; i--)
        {
            // The caller must supply ASCII digits only.
            var digit = numericBody[i] - '0';

            if (doubleNext)
            {
                digit *= 2;
                if (digit > 9)
                {
                    // Subtracting 9 equals summing the digits of the doubled value, e.g. 12
                    // becomes 3.
                    digit -= 9;
                }
            }
            sum += digit;
            doubleNext = !doubleNext;
        }

        // The outer modulo turns a sum already divisible by 10 into 0 rather than 10. The body
        // "7992739871" sums to 67, giving check digit 3.
        return (10 - (sum % 10)) % 10;
    }

    // ---------------------------------------------------------------------
    // Mod N — positional weighted modulus with alnum characters.
    // ---------------------------------------------------------------------

    /// <summary>
    /// Mod-N (radix 2..36) positional weighted check value over an alphanumeric body.
    /// Walking right-to-left, weights alternate 2,1,2,1,... Each position value is
    /// (weight * charValue) reduced via the "digit sum" identity (x / radix + x % radix),
    /// which maps px ∈ [0, 2*(radix-1)] back into [0, radix-1]. Sum all positions; the
    /// check value is ((radix - sum % radix) % radix).
    ///
    /// Char-to-value: '0'..'9' = 0..9, 'A'..'Z' = 10..35.
    /// Letters whose value is ≥ radix are not valid for the chosen radix and cause an
    /// ArgumentException. Non-alphanumeric characters are skipped.
    /// </summary>
    /// <param name="rawBody">Pre-cleaned body (uppercase, no separators). May contain digits and letters.</param>
    /// <param name="radix">Modulus, 2..36.</param>
    /// <returns>Check value in [0, radix-1].</returns>
    public static int ComputeCheckValue(string rawBody, int radix)
    {
        if (radix < 2 || radix > 36)
        {
            throw new ArgumentOutOfRangeException(nameof(radix), "radix must be 2..36");
        }

        // rawBody?.Length avoids a NullReferenceException, so the null check below throws
        // ArgumentNullException instead.
        var values = new List<int>(rawBody?.Length ?? 0);
        var body = rawBody ?? throw new ArgumentNullException(nameof(rawBody));
        for (var i = 0; i < body.Length; i++)
        {
            // Lowercase letters are accepted.
            var c = char.ToUpperInvariant(body[i]);
            if (c is >= '0' and <= '9')
            {
                values.Add(c - '0');
            }
            else if (c is >= 'A' and <= 'Z')
            {
                var v = 10 + (c - 'A');
                // With radix 10, every letter throws.
                if (v >= radix)
                {
                    throw new ArgumentException($"Character '{c}' not representable in radix {radix}.", nameof(rawBody));
                }
                values.Add(v);
            }
        }

        var sum = 0;
        var weight = 2;
        for (var i = values.Count - 1; i >= 0; i--)
        {
            var px = weight * values[i];
            // Radix 10, value 7, weight 2 gives 14, then 1+4 = 5. Radix 36, value 35 gives 70,
            // then 1+34 = 35.
            px = (px / radix) + (px % radix);
            sum += px;
            // The rightmost character gets weight 2.
            weight = weight == 2 ? 1 : 2;
        }

        var r = sum % radix;
        // Body "12" in radix 10 sums to 4+1 = 5, so the check value is 5.
        return (radix - r) % radix;
    }

    /// <summary>
    /// Apply a class offset to a base check value with wraparound in [0, radix-1].
    /// Adding a class offset shifts the check value but cannot collapse distinct bases
    /// (since adding a constant mod radix is a bijection), so class uniqueness is preserved.
    /// </summary>
    public static int ApplyClassOffset(int baseCheckValue, int radix, int classOffset)
    {
        // C# % keeps the dividend's sign, so adding radix handles negative offsets. Base 3, radix
        // 10 and offset −5 give 8.
        return (((baseCheckValue + classOffset) % radix) + radix) % radix;
    }
}
