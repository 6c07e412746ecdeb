/*
 * Carries every field printed on a packaging label. The label's two GS1 barcode strings and its QR
 * code text are rebuilt from those fields on each read.
 */
namespace Shared.Common.Dtos;

public class PackagingLabelDto
{
    public required string ProductName { get; set; }
    public required string PackingCenterCode { get; set; }
    public required string PackingCenterName { get; set; }
    public required string EggGradeCode { get; set; }
    public required string SizesCode { get; set; }
    public required string SizesDescription { get; set; }
    public required DateTime PackingDate { get; set; }
    public required DateTime BestBeforeDate { get; set; }
    public required string LotCode { get; set; }
    public required string TradeLotCode { get; set; }
    public required decimal Quantity { get; set; }
    public required string Gtin { get; set; }
    public required string BoxCode { get; set; }
    public required string GradingOperatorCode { get; set; }
    public required string PackingOperatorCode { get; set; }
    public required string ProductionBatchDocumentCode { get; set; }
    public required string OperatorCode { get; set; }

    /// <summary>
    /// GS1 element string with AI 01 (GTIN), AI 15 (best-before as yyMMdd) and AI 30 (count).
    /// Quantity is formatted with no decimals, so 12.6 prints as 13.
    /// </summary>
    public string Gs1Barcode1 => $"(01){Gtin}(15){BestBeforeDate:yyMMdd}(30){Quantity:0}";
    /// <summary>
    /// AI 10 carries the trade lot code, not LotCode.
    /// </summary>
    public string Gs1Barcode2 => $"(10){TradeLotCode}";
    /// <summary>
    /// Fields follow the literal prefix 001 and are joined by '!', with one empty field after
    /// OperatorCode and a trailing '*'. The date here is dd-MM-yyyy, unlike the barcode's yyMMdd.
    /// </summary>
    public string QRCode => $"001{Gtin}!{LotCode}!{BestBeforeDate:dd-MM-yyyy}!{Quantity:0}!{GradingOperatorCode}!{PackingOperatorCode}!{ProductionBatchDocumentCode}!{OperatorCode}!!{BoxCode}!{ProductName}*";
}
