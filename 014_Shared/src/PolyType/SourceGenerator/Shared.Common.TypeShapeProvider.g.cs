namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderType() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, string>
            {
                Position = 0,
                Name = "Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.Code,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, string value) => obj.Code = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderType).GetProperty(@"Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, string>
            {
                Position = 1,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, string value) => obj.Name = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderType).GetProperty(@"Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, string>
            {
                Position = 2,
                Name = "Description",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.Description,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, string value) => obj.Description = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderType).GetProperty(@"Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, global::System.Guid?>
            {
                Position = 3,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, global::System.Guid?>
            {
                Position = 4,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, global::System.Guid?>
            {
                Position = 5,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, global::System.DateTime>
            {
                Position = 6,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, global::System.DateTime>
            {
                Position = 7,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderType, bool>
            {
                Position = 8,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.EggGraderType obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.EggGraderType obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderType() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderType, PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderType>)EggGraderType,
            DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderType(),
            MethodBaseFactory = () => typeof(global::Shared.Common.Entities.EggGraderType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        public ITypeShape<global::Shared.Common.Entities.EggProducerSite> EggProducerSite => __EggProducerSite ?? __Init_Singleton(ref __EggProducerSite, __Create_EggProducerSite());

        private ITypeShape<global::Shared.Common.Entities.EggProducerSite> __Create_EggProducerSite() => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>()
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_EggProducerSite,
            ConstructorFactory = __CreateConstructor_EggProducerSite,
        };
    }
}
