namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;

    /// <summary>
    /// A polytype shape provider for assembly 'Shared.Common'.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_OfflineShipment_OfflineShipmentStatus()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_OfflineShipment()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.OfflineShipment, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = OfflineShipment,
                DefaultConstructor = static () => new global::Shared.Common.Entities.OfflineShipment(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.OfflineShipmentFilter> OfflineShipmentFilter => __OfflineShipmentFilter ?? __Init_Singleton(ref __OfflineShipmentFilter, __Create_OfflineShipmentFilter());
        private ITypeShape<global::Shared.Common.Filters.OfflineShipmentFilter> __Create_OfflineShipmentFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.OfflineShipmentFilter>
            {
                PropertiesFactory = __CreateProperties_OfflineShipmentFilter,
                ConstructorFactory = __CreateConstructor_OfflineShipmentFilter,
                Provider = this,
            };
        }
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OfflineShipmentFilter()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.OfflineShipmentFilter, global::System.Collections.Generic.List<global::Shared.Common.Enums.OfflineShipmentStatusCode>>
                {
                    Position = 0,
                    Name = "OfflineShipmentStatusCodes",
                    DeclaringType = OfflineShipmentFilter,
                    PropertyType = List_OfflineShipmentStatusCode,
                    Getter = static (ref obj) => obj.OfflineShipmentStatusCodes,
                    Setter = static (ref obj, value) => obj.OfflineShipmentStatusCodes = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.OfflineShipmentFilter).GetProperty("OfflineShipmentStatusCodes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Enums.OfflineShipmentStatusCode>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.OfflineShipmentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 1,
                    Name = "OriginDocumentIds",
                    DeclaringType = OfflineShipmentFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => obj.OriginDocumentIds,
                    Setter = static (ref obj, value) => obj.OriginDocumentIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.OfflineShipmentFilter).GetProperty("OriginDocumentIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_OfflineShipmentFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.OfflineShipmentFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = OfflineShipmentFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.OfflineShipmentFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.OfflineShipmentFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.OfflineShipmentLine> OfflineShipmentLine => __OfflineShipmentLine ?? __Init_Singleton(ref __OfflineShipmentLine, __Create_OfflineShipmentLine());
        private ITypeShape<global::Shared.Common.Entities.OfflineShipmentLine> __Create_OfflineShipmentLine()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.OfflineShipmentLine>
            {
                PropertiesFactory = __CreateProperties_OfflineShipmentLine,
                ConstructorFactory = __CreateConstructor_OfflineShipmentLine,
                Provider = this,
            };
        }
    }
}
