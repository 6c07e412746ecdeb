namespace Shared.Common.Entities
{
    public class Carrier : BaseDbEntity
    {
        public string Code { get; set; } = null!;
        public string Name { get; set; } = null!;
        public string? Description { get; set; }
    }
}
