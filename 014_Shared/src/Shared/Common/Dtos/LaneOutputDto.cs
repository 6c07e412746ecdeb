namespace Shared.Common.Dtos;

/// <summary>
/// Data transfer object that carries the data needed to generate a single egg-lane output label.
/// </summary>
public class LaneOutputDto
{
	/// <summary>Lane number from which the egg was produced.</summary>
	public required int Lane { get; set; }

	/// <summary>Short code of the packing centre.</summary>
	public required string PackingCenterCode { get; set; }

	/// <summary>Display name of the packing centre shown on the label.</summary>
	public required string PackingCenterName { get; set; }

	/// <summary>Name of the egg product being graded.</summary>
	public required string ProductName { get; set; }

	/// <summary>Quantity produced on the lane.</summary>
	public required decimal Quantity { get; set; }

	/// <summary>Quality grade of the egg.</summary>
	public required string EggGrade { get; set; }
	
	/// <summary> A value corresponding to a size on the Size table relative to the UOM on the Product </summary>
	public required string EggSize { get; set; }
	
	/// <summary>
	/// Like every member here this is required, so the object initializer must set it. An empty
	/// string is still accepted. The static operator and batch codes below always return empty
	/// strings.
	/// </summary>
	public required string EggSizeDescription { get; set; }

	/// <summary>Internal lot identifier used for traceability within the operation.</summary>
	public required string LotCode { get; set; }

	/// <summary>Trade lot code printed on the egg label for consumer-facing traceability.</summary>
	public required string TradeLotCode { get; set; }

	/// <summary>Date on which the egg was packed.</summary>
	public required DateTime PackingDate { get; set; }

	/// <summary>Best-before date printed on the label.</summary>
	public required DateTime BestBeforeDate { get; set; }

	/// <summary>GS1 Global Trade Item Number encoded in the label barcode.</summary>
	public required string Gtin { get; set; }

	// --- Static helpers ---

	/// <summary>Returns an empty string for the grading operator code.</summary>
	public static string GradingOperatorCode => string.Empty;

	/// <summary>Returns an empty string for the packing operator code.</summary>
	public static string PackingOperatorCode => string.Empty;

	/// <summary>Returns an empty string for the general operator code.</summary>
	public static string OperatorCode => string.Empty;

	/// <summary>Returns an empty string for the production batch document code.</summary>
	public static string ProductionBatchDocumentCode => string.Empty;
}
