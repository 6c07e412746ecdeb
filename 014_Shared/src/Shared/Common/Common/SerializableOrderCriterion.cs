using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using Shared.Common.Common;

namespace Shared.Common.Common;

[Validate]
public record SerializableOrderCriterion() : Command
{

    /// <summary>
    /// Specifies the index of the property in the properties defined in the SerializableBase.PropertyNames to use in sorting the IQueryable results.
    /// </summary>
    public int PropertyNameIndex { get; init; }

    public int Order { get; set; }
}
