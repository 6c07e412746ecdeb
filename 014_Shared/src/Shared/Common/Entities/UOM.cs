using Shared.Common.Enums;

namespace Shared.Common.Entities;
public class UOM : BaseDbEntity
{
	/// <summary>
	/// This id is hard-coded, so the stored base-unit row must carry exactly this value in every
	/// database.
	/// </summary>
	public static readonly Guid BaseUnitId = new ("4f36f3fe-f2b6-4e92-8e3f-cce7c21c05d1");
	public string Name { get; set; } = string.Empty;
	public string Abbreviation { get; set; } = string.Empty;
	public UomType UomType { get; set; }
	public Guid? CategoryId { get; set; }
	public Guid? BaseUomId { get; set; }
	public decimal Factor { get; set; }
	public bool IsReferenceUnit { get; set; }
	public bool IsActive { get; set; }
	public bool IsSystemBaseUnit { get; set; }

	public UOM? BaseUom { get; set; }

	public UOMCategory? Category { get; set; }

	/// <summary>
	/// UomType values under the names some callers use: a simple unit is a global one (category
	/// and factor); the others are product units (base unit).
	/// </summary>
	public static class UomTypeEnum
	{
		public const UomType Simple = UomType.Global;
	}
}
