using PolyType;

namespace Shared.Common.Interfaces;


[GenerateShape]
public partial record SaveManyResult
{
    public List<object> Errors { get; set; }
    public bool Succeeded { get; set; }
}
