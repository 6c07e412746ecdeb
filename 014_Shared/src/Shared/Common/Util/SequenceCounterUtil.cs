/*
 * Turns the values that scope a sequence counter into one text key and hashes that key into a
 * fixed-size value.
 */
using System.Security.Cryptography;
using System.Text;
using Shared.Common.Enums;

namespace Shared.Common.Util;

public static class SequenceCounterUtil
{
   /// <summary>
   /// Fields join with "|" in a fixed order and absent ones become "∅", e.g. type 1 with only
   /// prefix " 123 " gives "1|∅|∅|∅|123|∅".
   /// </summary>
   public static string BuildScopeKey(
      SequenceScopeTypeCode scopeType,
      DateTime? productionDate,
      Guid? packingCenterLocationId,
      Guid? seriesId,
      string gs1Prefix,
      int? extensionDigit)
   {
      // Only the calendar date is kept, so times on the same day share a key.
      string productionDatePart = productionDate?.ToString("yyyy-MM-dd") ?? "∅";
      string packingCenterPart = packingCenterLocationId?.ToString("N") ?? "∅";
      string seriesPart = seriesId?.ToString("N") ?? "∅";
      string prefixPart = string.IsNullOrWhiteSpace(gs1Prefix) ? "∅" : gs1Prefix.Trim();
      string extensionPart = extensionDigit?.ToString() ?? "∅";

      return $"{(int)scopeType}|{productionDatePart}|{packingCenterPart}|{seriesPart}|{prefixPart}|{extensionPart}";
   }

   /// <summary>
   /// SHA-256 over the key's UTF-8 bytes, always 32 bytes and equal for equal keys.
   /// </summary>
   public static byte[] HashScopeKey(string scopeKey)
   {
      using SHA256 sha256 = SHA256.Create();
      return sha256.ComputeHash(Encoding.UTF8.GetBytes(scopeKey));
   }
}
