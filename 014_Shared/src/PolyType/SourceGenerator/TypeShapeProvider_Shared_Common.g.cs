namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Source-generated TypeShapeProvider for the Shared.Common assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_BOM()
        {
            global::PolyType.Abstractions.IPropertyShape[] __result =
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, string>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).Name,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, string value) => ((global::Shared.Common.Entities.BOM)obj).Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, int>
                {
                    Position = 1,
                    Name = "BaseQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).BaseQuantity,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, int value) => ((global::Shared.Common.Entities.BOM)obj).BaseQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("BaseQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, int>
                {
                    Position = 2,
                    Name = "FreshEggQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).FreshEggQuantity,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, int value) => ((global::Shared.Common.Entities.BOM)obj).FreshEggQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("FreshEggQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, bool>
                {
                    Position = 3,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).IsActive,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, bool value) => ((global::Shared.Common.Entities.BOM)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.Guid>
                {
                    Position = 4,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).ProductId,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.Guid value) => ((global::Shared.Common.Entities.BOM)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, string>
                {
                    Position = 5,
                    Name = "JalmeRelPackagingTemplateCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).JalmeRelPackagingTemplateCode,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, string value) => ((global::Shared.Common.Entities.BOM)obj).JalmeRelPackagingTemplateCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("JalmeRelPackagingTemplateCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, bool>
                {
                    Position = 6,
                    Name = "JalmeRelUseAltPackingCenterCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).JalmeRelUseAltPackingCenterCode,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, bool value) => ((global::Shared.Common.Entities.BOM)obj).JalmeRelUseAltPackingCenterCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("JalmeRelUseAltPackingCenterCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>>
                {
                    Position = 7,
                    Name = "Lines",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = List_BOMLine,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).Lines,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine> value) => ((global::Shared.Common.Entities.BOM)obj).Lines = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetProperty("Lines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).Id,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.Nullable<global::System.Guid> value) => ((global::Shared.Common.Entities.BOM)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.Nullable<global::System.Guid> value) => ((global::Shared.Common.Entities.BOM)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.Nullable<global::System.Guid> value) => ((global::Shared.Common.Entities.BOM)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.DateTime>
                {
                    Position = 11,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.DateTime value) => ((global::Shared.Common.Entities.BOM)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, global::System.DateTime>
                {
                    Position = 12,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, global::System.DateTime value) => ((global::Shared.Common.Entities.BOM)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOM, bool>
                {
                    Position = 13,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.BOM obj) => ((global::Shared.Common.Entities.BOM)obj).IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.BOM obj, bool value) => ((global::Shared.Common.Entities.BOM)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
            return __result;
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_BOM()
        {
            global::PolyType.Abstractions.IConstructorShape __result = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.BOM, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.BOM>)BOM,
                DefaultConstructor = static () =>
                    new global::Shared.Common.Entities.BOM(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.BOM).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
            return __result;
        }

        /// <summary>
        /// Gets the generated <see cref="global::PolyType.ITypeShape{T}"/> for the enclosed type.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.BOMLine> BOMLine => __BOMLine ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.BOMLine>>(ref __BOMLine, __Create_BOMLine());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.BOMLine> __Create_BOMLine() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.BOMLine>
        {
            PropertiesFactory = __CreateProperties_BOMLine,
            ConstructorFactory = __CreateConstructor_BOMLine,
            Provider = this,
        };
    }
}
