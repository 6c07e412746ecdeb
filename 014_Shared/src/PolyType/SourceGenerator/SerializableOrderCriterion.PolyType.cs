namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    #pragma warning disable 1591 // Disable warning for missing XML comments
}
#pragma warning restore 1591 // Disable warning for missing XML comments
