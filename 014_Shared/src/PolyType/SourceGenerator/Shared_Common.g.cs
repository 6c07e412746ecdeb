#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_Location() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Location, global::PolyType.SourceGenModel.EmptyArgumentState>() { DeclaringType = Location, DefaultConstructor = static () => new global::Shared.Common.Entities.Location(), MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Location).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null), IsPublic = true };

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> instance that represents the <see cref="global::Shared.Common.Filters.LocationFilter"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.LocationFilter> LocationFilter => __LocationFilter ?? __Init_Singleton(ref __LocationFilter, __Create_LocationFilter());

        private global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.LocationFilter> __Create_LocationFilter() =>
            new()
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_LocationFilter,
                ConstructorFactory = __CreateConstructor_LocationFilter,
            };

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationFilter() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 0,
                Name = "Ids",
                DeclaringType = LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.Ids,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.Ids = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("Ids", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 1,
                Name = "ParentId",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.ParentId,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<global::System.Guid> value) => obj.ParentId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("ParentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 2,
                Name = "TypeIds",
                DeclaringType = LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.TypeIds,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.TypeIds = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("TypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 3,
                Name = "ProducesEggs",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.ProducesEggs,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.ProducesEggs = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("ProducesEggs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 4,
                Name = "HasStock",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.HasStock,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.HasStock = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("HasStock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 5,
                Name = "CanReceiveEggs",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.CanReceiveEggs,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.CanReceiveEggs = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("CanReceiveEggs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 6,
                Name = "CanStoreFinishedProducts",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.CanStoreFinishedProducts,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.CanStoreFinishedProducts = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("CanStoreFinishedProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 7,
                Name = "CanSupplyProductionComponents",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.CanSupplyProductionComponents,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.CanSupplyProductionComponents = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("CanSupplyProductionComponents", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 8,
                Name = "IsRoot",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.IsRoot,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.IsRoot = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("IsRoot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 9,
                Name = "IsActive",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.IsActive,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.IsActive = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 10,
                Name = "InEggHouse",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.InEggHouse,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.InEggHouse = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("InEggHouse", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Nullable<bool>>
            {
                Position = 11,
                Name = "IsVirtual",
                DeclaringType = LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.IsVirtual,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Nullable<bool> value) => obj.IsVirtual = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("IsVirtual", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 12,
                Name = "ExcludedIds",
                DeclaringType = LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.ExcludedIds,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedIds = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 13,
                Name = "ExcludedTypeIds",
                DeclaringType = LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Shared.Common.Filters.LocationFilter obj) => obj.ExcludedTypeIds,
                Setter = static (ref global::Shared.Common.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedTypeIds = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetProperty("ExcludedTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
        ];

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_LocationFilter() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.LocationFilter, global::PolyType.SourceGenModel.EmptyArgumentState>() { DeclaringType = LocationFilter, DefaultConstructor = static () => new global::Shared.Common.Filters.LocationFilter(), MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.LocationFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null), IsPublic = true };

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> instance that represents the <see cref="global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> LocationPatch => __LocationPatch ?? __Init_Singleton(ref __LocationPatch, __Create_LocationPatch());

        private global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> __Create_LocationPatch() =>
            new()
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_LocationPatch,
                ConstructorFactory = __CreateConstructor_LocationPatch,
                IsRecordType = true,
            };

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationPatch() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch, global::System.Guid>
            {
                Position = 0,
                Name = "LocationId",
                DeclaringType = LocationPatch,
                PropertyType = Guid,
                Getter = static (ref global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch obj) => obj.LocationId,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch, string>
            {
                Position = 1,
                Name = "PackingCentreAltCode",
                DeclaringType = LocationPatch,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch obj) => obj.PackingCentreAltCode,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("PackingCentreAltCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }
}
