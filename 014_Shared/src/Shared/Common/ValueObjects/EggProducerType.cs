/*
 * Defines a closed set of egg producer types as value records, each pairing an enum code with a
 * display name, and finds them by code.
 */
using System.ComponentModel.DataAnnotations.Schema;
using PolyType;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects
{
    [GenerateShape]
    public partial record EggProducerType
    {
        #region Public Properties

        public EggProducerTypeCode Code { get; init; }
        public string Name { get; init; } = string.Empty;
        public bool CanBeUsedInPackSpec { get; init; }

        #endregion

        /// <summary>
        /// Neither instance sets CanBeUsedInPackSpec, so both keep false.
        /// </summary>
        public static readonly EggProducerType Internal = new() { Code = EggProducerTypeCode.Internal, Name = "Interno" };
        public static readonly EggProducerType External = new() { Code = EggProducerTypeCode.External, Name = "Externo" };

        private static readonly List<EggProducerType> _all = [Internal, External];

        /// <summary>
        /// Returns the shared list itself, so a caller that changes it also changes what FromCode
        /// searches.
        /// </summary>
        public static List<EggProducerType> List() => _all;

        /// <summary>
        /// Aliases match by value, so FromCode(EggFarm) returns Internal.
        /// </summary>
        public static EggProducerType FromCode(EggProducerTypeCode code)
            => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");
    }
}
