namespace Shared.Common.Enums;

public enum NullMatchMode
{
    // Default behavior: the filter is ignored if input is null
    Ignore,

    // Used for equality filters when we want
    // "Exclude assets where ProductId equals the filter, ignoring assets with null ProductId."
    Exclude,

    // Used for [NotEqualTo] to say
    // “Include assets where ProductId is not equal to the filter, but also include those where ProductId is null.”
    Include,

    // Used for equality filters when we want
    // "Include assets where ProductId equals the filter, but also exclude assets with null ProductId.
    // This is the more standard behaviour for equality filtering, we want to retain default behavior to be the same as old code"
    Only,
    // Same as Include: matching values and nulls are both in.
    In = Include
}
