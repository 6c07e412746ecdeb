#pragma warning disable
#nullable enable
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_444()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>
                {
                    Position = 0,
                    Name = "request",
                    ParameterType = JalmeRelPackagingPrintSettingsUpdateRequest,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("JalmeRel_UpdatePackagingPrintSettingsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, new global::System.Type[] { typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest) }, null)?.GetParameters()[0],
                },
            };
        }
        public ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> IEnumerable_Guid => __IEnumerable_Guid ?? __Init_Singleton(ref __IEnumerable_Guid, __Create_IEnumerable_Guid());
        private ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> __Create_IEnumerable_Guid()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.Guid>
            {
                ElementTypeFactory = static () => Guid,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Rank = 1,
            };
            result.Provider = this;
            return result;
        }
        public ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> InfeedTypeCode => __InfeedTypeCode ?? __Init_Singleton(ref __InfeedTypeCode, __Create_InfeedTypeCode());
        private ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> __Create_InfeedTypeCode()
        {
            var result = new SourceGenEnumTypeShape<global::Shared.Common.Enums.InfeedTypeCode, int>
            {
                UnderlyingTypeFactory = static () => Int32,
                Members = __CreateMemberDictionary_InfeedTypeCode(),
            };
            result.Provider = this;
            return result;
        }
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_InfeedTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["Accumulator"] = 0,
            ["Loader"] = 1,
            ["Manual"] = 2,
        };
        public ITypeShape<int> Int32 => __Int32 ?? __Init_Singleton(ref __Int32, __Create_Int32());
        private ITypeShape<int> __Create_Int32()
        {
            var result = new SourceGenObjectTypeShape<int>();
            result.Provider = this;
            return result;
        }
        public ITypeShape<long> Int64 => __Int64 ?? __Init_Singleton(ref __Int64, __Create_Int64());
        private ITypeShape<long> __Create_Int64()
        {
            var result = new SourceGenObjectTypeShape<long>();
            result.Provider = this;
            return result;
        }
        public ITypeShape<global::Shared.Common.Filters.InventoryFilter> InventoryFilter => __InventoryFilter ?? __Init_Singleton(ref __InventoryFilter, __Create_InventoryFilter());
        private ITypeShape<global::Shared.Common.Filters.InventoryFilter> __Create_InventoryFilter()
        {
            var result = new SourceGenObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>
            {
                PropertiesFactory = __CreateProperties_InventoryFilter,
                ConstructorFactory = __CreateConstructor_InventoryFilter,
            };
            result.Provider = this;
            return result;
        }
    }
}
