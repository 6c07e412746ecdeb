namespace Shared.Common.Enums;

public enum InfeedTypeCode
{
    Accumulator,  // To the Accumulator scale
    Loader,       // To the Loader scale
    Manual,       // Manually entering the quantity
    ExternalMechanism = Loader
}
