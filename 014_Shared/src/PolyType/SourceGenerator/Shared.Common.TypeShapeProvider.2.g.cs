namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Threading.Tasks;

    /// <summary>
    /// Generated type shape provider for Shared.Common.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_214() => [
            new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter Value0, bool Value1)>, global::Shared.Common.Filters.OfflineShipmentFilter>
            {
                Position = 0,
                Name = "filter",
                ParameterType = OfflineShipmentFilter,
                Kind = ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::Shared.Common.Filters.OfflineShipmentFilter?),
                Getter = static (ref state) => state.Arguments.Value0,
                Setter = static (ref state, value) => state.Arguments.Value0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetCountAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter Value0, bool Value1)>, bool>
            {
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.Parameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Value1,
                Setter = static (ref state, value) => state.Arguments.Value1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetCountAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(bool)], null)?.GetParameters()[1],
            },
        ];

        private IMethodShape __CreateMethod_IApiHub_215_OfflineShipment_SaveAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.OfflineShipment>, System.Guid>
        {
            Name = "OfflineShipment_SaveAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_215,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_SaveAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.OfflineShipment)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.OfflineShipment>(default(global::Shared.Common.Entities.OfflineShipment)!, 1, 1ul),
            MethodInvoker = static (ref target, ref state) => new ValueTask<System.Guid>(target!.OfflineShipment_SaveAsync(state.Arguments)),
        };
        private IParameterShape[] __CreateMethodParameters_IApiHub_215() => [
            new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.OfflineShipment>, global::Shared.Common.Entities.OfflineShipment>
            {
                Position = 0,
                Name = "offlineShipping",
                ParameterType = OfflineShipment,
                Kind = ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.OfflineShipment?),
                Getter = static (ref state) => state.Arguments,
                Setter = static (ref state, value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_SaveAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.OfflineShipment)], null)?.GetParameters()[0],
            },
        ];

        private IMethodShape __CreateMethod_IApiHub_216_PackagingMaterial_GetPackagingMaterialStockAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct Value0, decimal Value1, System.Guid Value2)>, List<global::Shared.Common.ValueObjects.PackagingMaterialStockModel>>
        {
            Name = "PackagingMaterial_GetPackagingMaterialStockAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_PackagingMaterialStockModel,
            ParametersFactory = __CreateMethodParameters_IApiHub_216,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterial_GetPackagingMaterialStockAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.PackSpecProduct), typeof(decimal), typeof(System.Guid)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct Value0, decimal Value1, System.Guid Value2)>((default(global::Shared.Common.Entities.PackSpecProduct)!, decimal.Zero, default(System.Guid)), 3, 7ul),
            MethodInvoker = static (ref target, ref state) => new ValueTask<List<global::Shared.Common.ValueObjects.PackagingMaterialStockModel>>(target!.PackagingMaterial_GetPackagingMaterialStockAsync(state.Arguments.Value0, state.Arguments.Value1, state.Arguments.Value2)),
        };
        private IParameterShape[] __CreateMethodParameters_IApiHub_216() => [
            new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct Value0, decimal Value1, System.Guid Value2)>, global::Shared.Common.Entities.PackSpecProduct>
            {
                Position = 0,
                Name = "packSpecProduct",
                ParameterType = PackSpecProduct,
                Kind = ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.PackSpecProduct?),
                Getter = static (ref state) => state.Arguments.Value0,
                Setter = static (ref state, value) => state.Arguments.Value0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterial_GetPackagingMaterialStockAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.PackSpecProduct), typeof(decimal), typeof(System.Guid)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct Value0, decimal Value1, System.Guid Value2)>, decimal>
            {
                Position = 1,
                Name = "quantity",
                ParameterType = Decimal,
                Kind = ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Value1,
                Setter = static (ref state, value) => state.Arguments.Value1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterial_GetPackagingMaterialStockAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.PackSpecProduct), typeof(decimal), typeof(System.Guid)], null)?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct Value0, decimal Value1, System.Guid Value2)>, System.Guid>
            {
                Position = 2,
                Name = "locationId",
                ParameterType = Guid,
                Kind = ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Value2,
                Setter = static (ref state, value) => state.Arguments.Value2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterial_GetPackagingMaterialStockAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.PackSpecProduct), typeof(decimal), typeof(System.Guid)], null)?.GetParameters()[2],
            },
        ];

        private IMethodShape __CreateMethod_IApiHub_217_PackagingMaterialType_FindByIdAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(System.Guid Value0, string[] Value1)>, global::Shared.Common.Entities.PackagingMaterialType>
        {
            Name = "PackagingMaterialType_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PackagingMaterialType,
            ParametersFactory = __CreateMethodParameters_IApiHub_217,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_FindByIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(System.Guid Value0, string[] Value1)>((default(System.Guid), default(string[])!), 2, 1ul),
            MethodInvoker = static (ref target, ref state) => new ValueTask<global::Shared.Common.Entities.PackagingMaterialType>(target!.PackagingMaterialType_FindByIdAsync(state.Arguments.Value0, state.Arguments.Value1)),
        };
        private IParameterShape[] __CreateMethodParameters_IApiHub_217() => [
            new SourceGenParameterShape<SmallArgumentState<(System.Guid Value0, string[] Value1)>, System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Value0,
                Setter = static (ref state, value) => state.Arguments.Value0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_FindByIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(System.Guid Value0, string[] Value1)>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]?),
                Getter = static (ref state) => state.Arguments.Value1,
                Setter = static (ref state, value) => state.Arguments.Value1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_FindByIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];

        private IMethodShape __CreateMethod_IApiHub_218_PackagingMaterialType_GetAllAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(string[] Value0, bool Value1)>, List<global::Shared.Common.Entities.PackagingMaterialType>>
        {
            Name = "PackagingMaterialType_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_PackagingMaterialType,
            ParametersFactory = __CreateMethodParameters_IApiHub_218,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(string[] Value0, bool Value1)>((default(string[])!, false), 2, 0ul),
            MethodInvoker = static (ref target, ref state) => new ValueTask<List<global::Shared.Common.Entities.PackagingMaterialType>>(target!.PackagingMaterialType_GetAllAsync(state.Arguments.Value0, state.Arguments.Value1)),
        };
        private IParameterShape[] __CreateMethodParameters_IApiHub_218() => [
            new SourceGenParameterShape<SmallArgumentState<(string[] Value0, bool Value1)>, string[]>
            {
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]?),
                Getter = static (ref state) => state.Arguments.Value0,
                Setter = static (ref state, value) => state.Arguments.Value0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(string[] Value0, bool Value1)>, bool>
            {
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.Parameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Arguments.Value1,
                Setter = static (ref state, value) => state.Arguments.Value1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackagingMaterialType_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
        ];

        private IMethodShape __CreateMethod_IApiHub_219_PackSpec_FindByIdAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(System.Guid Value0, string[] Value1)>, global::Shared.Common.Entities.PackSpec>
        {
            Name = "PackSpec_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PackSpec,
            ParametersFactory = __CreateMethodParameters_IApiHub_219,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PackSpec_FindByIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(System.Guid Value0, string[] Value1)>((default(System.Guid), default(string[])!), 2, 1ul),
            MethodInvoker = static (ref target, ref state) => new ValueTask<global::Shared.Common.Entities.PackSpec>(target!.PackSpec_FindByIdAsync(state.Arguments.Value0, state.Arguments.Value1)),
        };
    }
}
