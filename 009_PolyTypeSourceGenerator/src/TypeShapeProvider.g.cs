#pragma warning disable

namespace PolyType.SourceGenerator
{
    using System.Collections.Generic;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using Shared.Common.Entities;

    /// <summary>
    /// Provides a source generated <see cref="ITypeShapeProvider"/> implementation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Shared.Common.Entities.Location>? __Location;

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> describing the <see cref="global::Shared.Common.Entities.UserRole"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.UserRole> UserRole { get; }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>> __Create_List_UserRole() => new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>, global::Shared.Common.Entities.UserRole>() { Provider = this, ElementTypeFactory = () => UserRole, ConstructionStrategy = CollectionConstructionStrategy.Mutable, DefaultConstructor = static () => new()      , SupportedComparer = CollectionComparerOptions.None, GetEnumerable = (global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole> obj) => obj, Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole> obj, in global::Shared.Common.Entities.UserRole value) => obj.Add(value), Rank = 1 };

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> describing the <see cref="global::Shared.Common.Entities.Location"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Location> Location => __Location ?? __Init_Singleton(ref __Location, __Create_Location());

        private ITypeShape<global::Shared.Common.Entities.Location> __Create_Location() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.Location>() { Provider = this, PropertiesFactory = __CreateProperties_Location, ConstructorFactory = __CreateConstructor_Location };
    }
}
