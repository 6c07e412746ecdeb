using System.ComponentModel.DataAnnotations.Schema;
using PolyType;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects
{
    [GenerateShape]
    public record EggProducerType
    {
        #region Public Properties

        public EggProducerTypeCode Code { get; init; }
        /// <summary>
        /// Defaults to an empty string, so an unset name is never null.
        /// </summary>
        public string Name { get; init; } = string.Empty;
        public bool CanBeUsedInPackSpec { get; init; }

        #endregion
    }
}
