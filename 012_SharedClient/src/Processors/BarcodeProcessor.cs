/*
 * Classifies a scanned string and resolves it to product, packaging or handling unit ids through
 * the product and handling unit services. Both entry points normalise the text and then test the
 * box QR format, the GS1 formats and finally plain codes, in that order. The first format that
 * matches decides the result, so a string that looks like GS1 but fails to parse comes back as GS1
 * with no ids instead of falling through to product lookups. The parsers are static and do no
 * lookups; every GTIN goes through FindByGtinAsync, whose per-instance cache InitializeAsync
 * empties.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Processors;

/// <summary>
/// Turns a scanned code into a <see cref="BarcodeParseResult"/>: the box QR of the grader, a GS1 element
/// string, a handling unit label or a product code, and finds the product, packaging or handling unit it
/// names. Outgoing documents look codes up among the company's own products and handling units; incoming
/// ones also by the supplier's references and GTINs.
/// </summary>
public partial class BarcodeProcessor
{
    /// <summary>
    /// The group separator, the character FNC1 becomes in scanned text; it ends a variable-length
    /// GS1 element.
    /// </summary>
    private const char GroupSeparator = '\u001D';
    /// <summary>
    /// Handed to the GTIN lookups. FindByGtinAsync then reads ProductPackagings to pick the
    /// packaging, and a null collection simply gives no packaging.
    /// </summary>
    private static readonly string[] ProductIncludes = [nameof(Product.ProductPackagings)];

    private readonly IProductService _productService;
    private readonly IHandlingUnitService _handlingUnitService;

    // GTIN -> (product, packaging) found during this processor's life
    private readonly Dictionary<string, (Guid ProductId, Guid? ProductPackagingId)> _gtinCache = new();

    public BarcodeProcessor(IProductService productService, IHandlingUnitService handlingUnitService)
    {
        _productService = productService;
        _handlingUnitService = handlingUnitService;
    }

    /// <summary>
    /// Starts a new scanning session: forgets the GTINs resolved before, so product changes are seen.
    /// </summary>
    public Task InitializeAsync()
    {
        _gtinCache.Clear();
        return Task.CompletedTask;
    }

    /// <summary>
    /// For documents that take stock out or move it (internal, external, outgoing).
    /// </summary>
    public async Task<BarcodeParseResult> ProcessOutgoing(string barcode)
    {
        barcode = Normalize(barcode);

        if (TryParseDraralix(barcode, out var draralixData))
        {
            // The parsed fields are returned even when no product matches, with both ids null; no
            // supplier is used for outgoing documents.
            var (productId, packagingId) = await FindByGtinAsync(draralixData!.Gtin, null);
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Draralix,
                DraralixBoxQrData = draralixData,
                ProductId = productId,
                ProductPackagingId = packagingId,
            };
        }

        if (LooksLikeGs1(barcode))
        {
            var gs1Data = ParseGs1(barcode);
            if (gs1Data == null)
                return new BarcodeParseResult { BarcodeType = BarcodeType.Gs1 };

            // An SSCC that names a known handling unit wins over any GTIN in the same string; an
            // unknown SSCC falls through to the GTIN.
            if (!string.IsNullOrWhiteSpace(gs1Data.Sscc))
            {
                var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(gs1Data.Sscc);
                if (handlingUnit?.Id != null)
                    return new BarcodeParseResult { BarcodeType = BarcodeType.HandlingUnit, HandlingUnitId = handlingUnit.Id, Gs1Data = gs1Data };
            }

            // AI 01 is preferred over AI 02; with neither, the result is GS1 with null ids.
            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            var (gs1ProductId, gs1PackagingId) = gtin == null ? (null, null) : await FindByGtinAsync(gtin, null);
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Gs1,
                Gs1Data = gs1Data,
                ProductId = gs1ProductId,
                ProductPackagingId = gs1PackagingId,
            };
        }

        // A plain string is tried as a handling unit label before any product lookup, so a label
        // equal to a product code resolves to the handling unit.
        var labelHandlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcode);
        if (labelHandlingUnit?.Id != null)
            return new BarcodeParseResult { BarcodeType = BarcodeType.HandlingUnit, HandlingUnitId = labelHandlingUnit.Id };

        return await FindPlainProductAsync(barcode, null);
    }

    /// <summary>
    /// For documents that bring stock in: the supplier's own codes count too.
    /// </summary>
    public async Task<BarcodeParseResult> ProcessIncoming(string barcode, Guid? supplierId)
    {
        barcode = Normalize(barcode);

        if (TryParseDraralix(barcode, out var draralixData))
        {
            var (productId, packagingId) = await FindByGtinAsync(draralixData!.Gtin, supplierId);
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Draralix,
                DraralixBoxQrData = draralixData,
                ProductId = productId,
                ProductPackagingId = packagingId,
            };
        }

        if (LooksLikeGs1(barcode))
        {
            // Unlike ProcessOutgoing, an SSCC is parsed here but not looked up as a handling unit,
            // and plain codes are never tried as labels.
            var gs1Data = ParseGs1(barcode);
            if (gs1Data == null)
                return new BarcodeParseResult { BarcodeType = BarcodeType.Gs1 };

            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            // The supplier id widens the GTIN lookup to the supplier's own GTINs, and those
            // results get their own cache entries.
            var (productId, packagingId) = gtin == null ? (null, null) : await FindByGtinAsync(gtin, supplierId);
            return new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Gs1,
                Gs1Data = gs1Data,
                ProductId = productId,
                ProductPackagingId = packagingId,
            };
        }

        if (supplierId.HasValue)
        {
            // This is checked before the company's barcodes and references, so a supplier
            // reference wins when the same text is both.
            var supplierProduct = await _productService.FindBySupplierReferenceAsync(supplierId.Value, barcode);
            if (supplierProduct?.Id != null)
                return new BarcodeParseResult { BarcodeType = BarcodeType.Product, ProductId = supplierProduct.Id };
        }

        return await FindPlainProductAsync(barcode, supplierId);
    }

    private async Task<BarcodeParseResult> FindPlainProductAsync(string barcode, Guid? supplierId)
    {
        // Barcode first, then reference. Only if both miss is a GTIN-shaped string sent through
        // the GTIN lookup, which also covers packaging and supplier GTINs.
        var product = await _productService.FindByBarcodeAsync(barcode)
                      ?? await _productService.FindByReferenceAsync(barcode);
        if (product?.Id != null)
            return new BarcodeParseResult { BarcodeType = BarcodeType.Product, ProductId = product.Id };

        if (IsGtinLength(barcode))
        {
            var (productId, packagingId) = await FindByGtinAsync(barcode, supplierId);
            if (productId != null)
                return new BarcodeParseResult { BarcodeType = BarcodeType.Product, ProductId = productId, ProductPackagingId = packagingId };
        }

        // Nothing matched; the raw text is left to the caller.
        return new BarcodeParseResult { BarcodeType = BarcodeType.Unknown };
    }

    /// <summary>
    /// A GTIN names a packaging (its GTIN), a product (its barcode) or, for incoming goods, the supplier's
    /// article. A GTIN-14 starting with 0 is also tried as the GTIN-13 it wraps.
    /// </summary>
    private async Task<(Guid? ProductId, Guid? ProductPackagingId)> FindByGtinAsync(string gtin, Guid? supplierId)
    {
        // Trimmed again because GS1 and box QR values reach here without normalisation.
        gtin = gtin.Trim();
        // Example: supplier S with GTIN 5412345678901 is cached under "S:5412345678901", separate
        // from the bare key used without a supplier, so the two lookups never share results.
        var cacheKey = supplierId.HasValue ? $"{supplierId}:{gtin}" : gtin;
        if (_gtinCache.TryGetValue(cacheKey, out var cached))
            return cached;

        var candidates = new List<string> { gtin };
        // Example: 05412345678901 is also tried as 5412345678901. Only one zero is dropped, so a
        // GTIN-12 padded with two zeros is tried only as its 14- and 13-digit forms.
        if (gtin.Length == 14 && gtin[0] == '0')
            candidates.Add(gtin[1..]);

        foreach (var candidate in candidates)
        {
            Product? product = null;

            // For each candidate the order is supplier GTIN (only when a supplier is given), then
            // packaging GTIN, then product barcode. The first hit ends the search, and the
            // 14-digit form is tried in full before the 13-digit one.
            if (supplierId.HasValue)
                product = await _productService.FindBySupplierGTINAsync(supplierId.Value, candidate, ProductIncludes);

            product ??= await _productService.FindByPackagingGTINAsync(candidate, ProductIncludes);
            product ??= await _productService.FindByBarcodeAsync(candidate, ProductIncludes);

            if (product?.Id == null)
                continue;

            // The packaging is the first one whose GTIN equals either candidate, so a product
            // found by its own barcode gets a null packaging unless one of its packagings carries
            // the same GTIN.
            var packaging = product.ProductPackagings?.FirstOrDefault(pp => candidates.Contains(pp.GTIN ?? string.Empty));
            var result = (product.Id.Value, packaging?.Id);
            // Only hits are cached; a miss is looked up again on every scan.
            _gtinCache[cacheKey] = result;
            return result;
        }

        return (null, null);
    }

    private static string Normalize(string barcode)
    {
        // Null becomes empty, and surrounding white space, including a scanner's trailing CR/LF,
        // is removed.
        return (barcode ?? string.Empty).Trim().TrimEnd('\r', '\n');
    }

    private static bool IsGtinLength(string code)
    {
        // Accepts 8, 12, 13 or 14 digits; no check digit is verified. Example: "12345678" passes,
        // "1234567A" does not.
        return code.Length is 8 or 12 or 13 or 14 && code.All(char.IsDigit);
    }

    #region Draralix box QR

    /// <summary>
    /// 001{Gtin}!{LotCode}!{BestBeforeDate:dd-MM-yyyy}!{Quantity}!{GradingOperatorCode}!{PackingOperatorCode}!
    /// {ProductionBatchDocumentCode}!{OperatorCode}!{LaneNumber}!{BoxCode}!{ProductName}*
    /// </summary>
    public static bool TryParseDraralix(string code, out DraralixBoxQrData? data)
    {
        data = null;

        // A cheap test before splitting: the prefix and at least one '!' are required.
        if (!code.StartsWith("001", StringComparison.Ordinal) || !code.Contains('!'))
            return false;

        // All trailing '*' are cut before splitting. Fewer than 11 fields rejects the code, while
        // any extra fields are joined back into the product name.
        var body = code[3..].TrimEnd('*');
        var parts = body.Split('!');
        if (parts.Length < 11)
            return false;

        // Only the date (dd-MM-yyyy, invariant culture) and the integer quantity are checked; the
        // other fields are kept as text, even when empty.
        if (!DateTime.TryParseExact(parts[2], "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var bestBeforeDate))
            return false;

        if (!int.TryParse(parts[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out var quantity))
            return false;

        data = new DraralixBoxQrData
        {
            Gtin = parts[0],
            LotCode = parts[1],
            BestBeforeDate = bestBeforeDate,
            Quantity = quantity,
            GradingOperatorCode = parts[4],
            PackingOperatorCode = parts[5],
            ProductionBatchDocumentCode = parts[6],
            OperatorCode = parts[7],
            LaneNumber = parts[8],
            BoxCode = parts[9],
            // the product name may itself hold '!'
            ProductName = string.Join("!", parts.Skip(10)),
        };
        return true;
    }

    #endregion

    #region GS1

    // AIs read into Gs1Data
    private const string AiSscc = "00";
    private const string AiGtin = "01";
    private const string AiContentGtin = "02";
    private const string AiBatchOrLot = "10";
    private const string AiProductionDate = "11";
    private const string AiPackagingDate = "13";
    private const string AiBestBeforeDate = "15";
    private const string AiExpirationDate = "17";
    private const string AiSerialNumber = "21";
    private const string AiVariableCount = "30";
    private const string AiTradeItemCount = "37";

    /// <summary>
    /// Matches a bracketed AI of 2 to 4 digits at the very start; SplitBracketed applies it again
    /// at the start of each element.
    /// </summary>
    [GeneratedRegex(@"^\((\d{2,4})\)")]
    private static partial Regex BracketedAiRegex();

    /// <summary>
    /// A symbology identifier (]C1 ]d2 ]Q3 ]e0), a group separator, the bracketed form "(01)...", or a
    /// numeric string opening with AI 00, 01 or 02 at its fixed length.
    /// </summary>
    public static bool LooksLikeGs1(string code)
    {
        if (code.StartsWith("]C1", StringComparison.Ordinal) || code.StartsWith("]d2", StringComparison.Ordinal)
            || code.StartsWith("]Q3", StringComparison.Ordinal) || code.StartsWith("]e0", StringComparison.Ordinal))
            return true;

        if (code.Contains(GroupSeparator))
            return true;

        if (BracketedAiRegex().IsMatch(code))
            return true;

        // Text without brackets or separators is recognised only by its first element: 00 followed
        // by 18 digits (20 characters), or 01/02 followed by 14 digits (16 characters). For 01/02
        // the length must be exactly 16 or at least 18, so 17 characters are refused; for example
        // "0105412345678901" passes.
        if (code.Length >= 20 && code.StartsWith(AiSscc, StringComparison.Ordinal) && code[..20].All(char.IsDigit))
            return true;

        if (code.Length >= 16 && (code.StartsWith(AiGtin, StringComparison.Ordinal) || code.StartsWith(AiContentGtin, StringComparison.Ordinal))
            && code[..16].All(char.IsDigit) && (code.Length == 16 || code.Length >= 18))
            return true;

        return false;
    }

    /// <summary>
    /// Reads a GS1 element string into its application identifiers. Null when the string does not parse.
    /// </summary>
    public static Gs1Data? ParseGs1(string code)
    {
        // A leading '(' selects the bracketed form; anything else has its symbology id removed and
        // is split as a raw element string.
        var elements = code.StartsWith('(') ? SplitBracketed(code) : SplitElementString(StripSymbologyId(code));
        if (elements == null || elements.Count == 0)
            return null;

        // Unknown AIs are read but dropped here, and dates or counts that do not parse become null
        // instead of failing the whole result.
        string? Get(string ai) => elements.TryGetValue(ai, out var v) ? v : null;

        return new Gs1Data
        {
            Sscc = Get(AiSscc),
            Gtin = Get(AiGtin),
            TradeItemGtin = Get(AiContentGtin),
            BatchOrLot = Get(AiBatchOrLot),
            ProductionDate = ParseGs1Date(Get(AiProductionDate)),
            PackagingDate = ParseGs1Date(Get(AiPackagingDate)),
            BestBeforeDate = ParseGs1Date(Get(AiBestBeforeDate)),
            ExpirationDate = ParseGs1Date(Get(AiExpirationDate)),
            SerialNumber = Get(AiSerialNumber),
            VariableCount = ParseInt(Get(AiVariableCount)),
            TradeItemCount = ParseInt(Get(AiTradeItemCount)),
        };
    }

    private static string StripSymbologyId(string code)
    {
        // Every symbology id is ']' plus two characters, so three characters are cut whenever the
        // text starts with ']'.
        return code.Length >= 3 && code[0] == ']' ? code[3..] : code;
    }

    private static Dictionary<string, string>? SplitBracketed(string code)
    {
        var result = new Dictionary<string, string>();
        var pos = 0;
        while (pos < code.Length)
        {
            // Each element must begin exactly with a bracketed AI; any other text at that point
            // fails the whole parse.
            var match = BracketedAiRegex().Match(code[pos..]);
            if (!match.Success)
                return null;

            var ai = match.Groups[1].Value;
            pos += match.Length;
            // The value runs to the next '(', so a value containing '(' is cut there, and the rest
            // fails unless it reads as a bracketed AI.
            var end = code.IndexOf('(', pos);
            if (end < 0)
                end = code.Length;

            // Separators at either end of the value are removed, and a repeated AI keeps its last
            // value.
            result[ai] = code[pos..end].Trim(GroupSeparator);
            pos = end;
        }
        return result;
    }

    private static Dictionary<string, string>? SplitElementString(string code)
    {
        var result = new Dictionary<string, string>();
        var pos = 0;
        while (pos < code.Length)
        {
            // Separators between elements are skipped, so a leading or doubled separator does no
            // harm.
            if (code[pos] == GroupSeparator)
            {
                pos++;
                continue;
            }

            if (pos + 2 > code.Length)
                return null;

            // Example: "0105412345678901" followed by "10LOT7" reads AI 01 with its 14 fixed
            // digits, then AI 10, whose variable value runs to the next separator or the end.
            var aiLength = GetAiLength(code.Substring(pos, 2));
            // An AI that is cut off by the end of the text or contains a non-digit fails the
            // parse.
            if (pos + aiLength > code.Length || !code.Substring(pos, aiLength).All(char.IsDigit))
                return null;

            var ai = code.Substring(pos, aiLength);
            pos += aiLength;

            var fixedLength = GetFixedDataLength(ai);
            string value;
            // Fixed-length values are taken by count and need no separator after them; a
            // variable-length value with no separator runs to the end of the text.
            if (fixedLength > 0)
            {
                if (pos + fixedLength > code.Length)
                    return null;
                value = code.Substring(pos, fixedLength);
                pos += fixedLength;
            }
            else
            {
                var end = code.IndexOf(GroupSeparator, pos);
                if (end < 0)
                    end = code.Length;
                value = code[pos..end];
                pos = end;
            }

            result[ai] = value;
        }
        return result;
    }

    /// <summary>
    /// Length of the AI itself, by its first two digits (GS1 General Specifications).
    /// </summary>
    private static int GetAiLength(string firstTwo)
    {
        // Prefixes not listed give 2. For example, AI 3103 is 4 digits long and AI 410 is 3.
        return firstTwo switch
        {
            "23" or "24" or "25" or "40" or "41" or "42" => 3,
            "31" or "32" or "33" or "34" or "35" or "36" or "39" or "70" or "71" or "72" or "80" or "81" or "82" => 4,
            _ => 2,
        };
    }

    /// <summary>
    /// Data length of the fixed-length AIs; 0 for variable-length ones (ended by FNC1/GS or the end).
    /// </summary>
    private static int GetFixedDataLength(string ai)
    {
        // Only the first two digits choose the length, so AI 3103 gives 6 and AI 410 gives 13.
        return ai[..2] switch
        {
            "00" => 18,
            "01" or "02" or "03" => 14,
            "04" => 16,
            "11" or "12" or "13" or "14" or "15" or "16" or "17" or "18" or "19" => 6,
            "20" => 2,
            "31" or "32" or "33" or "34" or "35" or "36" => 6,
            "41" => 13,
            _ => 0,
        };
    }

    /// <summary>
    /// YYMMDD; day 00 means the last day of the month.
    /// </summary>
    private static DateTime? ParseGs1Date(string? value)
    {
        if (value == null || value.Length != 6 || !value.All(char.IsDigit))
            return null;

        // YY is always read as 20YY, so years before 2000 cannot be expressed.
        var year = 2000 + int.Parse(value[..2], CultureInfo.InvariantCulture);
        var month = int.Parse(value.Substring(2, 2), CultureInfo.InvariantCulture);
        var day = int.Parse(value.Substring(4, 2), CultureInfo.InvariantCulture);

        // Checked here because DateTime.DaysInMonth throws for a month out of range.
        if (month is < 1 or > 12)
            return null;

        var daysInMonth = DateTime.DaysInMonth(year, month);
        // Example: day 00 in month 02 becomes 29 in a leap year and 28 otherwise.
        if (day == 0)
            day = daysInMonth;

        // Returns null instead of letting the DateTime constructor throw.
        if (day > daysInMonth)
            return null;

        return new DateTime(year, month, day);
    }

    private static int? ParseInt(string? value)
    {
        // Null, empty, non-numeric or out-of-Int32-range text gives null.
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : null;
    }

    #endregion
}
