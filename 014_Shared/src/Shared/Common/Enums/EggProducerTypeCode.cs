/*
 * Two producer kinds; EggFarm and Producer are aliases that share the values of Internal and
 * External.
 */
namespace Shared.Common.Enums
{
    public enum EggProducerTypeCode
    {
        Internal = 0,
        External = 1,
        EggFarm = Internal,
        Producer = External
    }
}
