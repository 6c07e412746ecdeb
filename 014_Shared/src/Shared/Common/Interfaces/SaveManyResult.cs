using PolyType;

namespace Shared.Common.Interfaces;


/// <summary>
/// Represents the result of a batch save operation.
/// </summary>
[GenerateShape]
public sealed partial record SaveManyResult(List<Guid> CreatedIds, List<Guid> UpdatedIds)
{
    public List<object> Errors { get; set; }
    public bool Succeeded { get; set; }
}
