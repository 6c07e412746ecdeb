using System.ComponentModel.DataAnnotations.Schema;
using PolyType;

namespace Shared.Common.Entities
{
    /// <summary>
    /// GenerateShape has PolyType build this type's shape at compile time for serialization.
    /// </summary>
    [GenerateShape]
    public partial class EggProductionSystem : BaseDbEntity
    {
        /// <summary>
        /// Fixed ids of the four EU production systems, keyed by their code (the first digit of an
        /// egg producer code): 0 organic, 1 free range, 2 barn, 3 cage.
        /// </summary>
        private static readonly Dictionary<string, Guid> _idsByCode = new()
        {
            ["0"] = new Guid("03015498-CEBB-4038-8199-BA30F90D29BE"),
            ["1"] = new Guid("0A5EA707-07C6-4F29-81F4-08D995BD97D3"),
            ["2"] = new Guid("B763E2F8-C07D-4D99-B449-22D11211ADA6"),
            ["3"] = new Guid("C4BE9503-769A-4495-9F2D-B50072031023"),
        };

        #region Public Properties

        public int Code { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        public List<Product>? Products { get; set; }

        #endregion

        /// <summary>
        /// Id of the system with this code; throws ArgumentException for an unknown code.
        /// </summary>
        public static Guid IdFromCode(string code) =>
            TryIdFromCode(code) ?? throw new ArgumentException($"Invalid egg production system code: {code}");

        /// <summary>
        /// Id of the system with this code, or null for an unknown code.
        /// </summary>
        public static Guid? TryIdFromCode(string code) =>
            _idsByCode.TryGetValue(code?.Trim() ?? string.Empty, out var id) ? id : null;
    }
}
