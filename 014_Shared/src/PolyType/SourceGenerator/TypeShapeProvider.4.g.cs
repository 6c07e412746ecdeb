#pragma warning disable CS0618 // Suppress warnings about obsolete members.

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplate>? __TerminalTemplate;
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalState()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "TerminalId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).TerminalId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "TerminalScreenId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreenId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreenId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalScreenId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, string>
                {
                    Position = 2,
                    Name = "State",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).State,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).State = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("State", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::Shared.Common.Entities.Terminal>
                {
                    Position = 3,
                    Name = "Terminal",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Terminal,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).Terminal,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).Terminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("Terminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::Shared.Common.Entities.TerminalScreen>
                {
                    Position = 4,
                    Name = "TerminalScreen",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = TerminalScreen,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreen,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).TerminalScreen = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetProperty("TerminalScreen", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.TerminalScreen), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.DateTime>
                {
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, global::System.DateTime>
                {
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalState, bool>
                {
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.TerminalState)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalState)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalState()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalState, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalState>)TerminalState,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalState(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalState).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a <see cref="global::PolyType.ITypeShape"/> instance for the specified type shape.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate => __TerminalTemplate ?? __Init_Singleton(ref __TerminalTemplate, __Create_TerminalTemplate());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplate> __Create_TerminalTemplate()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_TerminalTemplate,
                ConstructorFactory = __CreateConstructor_TerminalTemplate,
            };
        }
    }
}
