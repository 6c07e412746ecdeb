using System.Diagnostics.CodeAnalysis;
using PolyType;
using Shared.Common.ValueObjects;

namespace Shared.Common.Common;

[GenerateShape, ExcludeFromCodeCoverage]
public partial record SerializableOrderCriterion(string PropertyName, SortDirection Direction);
