#pragma warning disable
namespace PolyType.SourceGenerator
{
    /// <summary>
    ///     Provides a source generated model for the assembly
    ///     '<see cref = "global::Shared.Common" />'
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        ///     Gets or creates the <see cref = "global::PolyType.Abstractions.IObjectTypeShape{T}.GetProperties" /> factory for <see cref="global::Shared.Common.Entities.TerminalTemplate" />.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalTemplate()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, string>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = String,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).Name,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).Name = __value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>
                {
                    Position = 1,
                    Name = "TerminalTemplateScreens",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = List_TerminalTemplateScreen,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).TerminalTemplateScreens,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).TerminalTemplateScreens = __value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("TerminalTemplateScreens", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).Id,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).Id = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).CreatedByUserId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).CreatedByUserId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).UpdatedByUserId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).UpdatedByUserId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
                {
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = DateTime,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).CreatedAt,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).CreatedAt = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
                {
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = DateTime,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).UpdatedAt,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).UpdatedAt = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, bool>
                {
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                    PropertyType = Boolean,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplate)__obj).IsDeleted,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplate)__obj).IsDeleted = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }
        
        /// <summary>
        ///     Gets or creates the <see cref = "global::PolyType.Abstractions.IObjectTypeShape{T}.GetConstructors" /> factory for <see cref="global::Shared.Common.Entities.TerminalTemplate" />.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_TerminalTemplate()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplate, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalTemplate(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        
        /// <summary>
        ///     Gets the <see cref = "global::PolyType.ITypeShape`1"/> instance corresponding to <see cref="global::Shared.Common.Entities.TerminalTemplateScreen" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> TerminalTemplateScreen
        {
            get => __TerminalTemplateScreen ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>>(ref __TerminalTemplateScreen, __Create_TerminalTemplateScreen());
        }
        
        /// <summary>
        ///     Creator for <see cref = "TerminalTemplateScreen" />.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> __Create_TerminalTemplateScreen()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>
            {
                PropertiesFactory = __CreateProperties_TerminalTemplateScreen,
                ConstructorFactory = __CreateConstructor_TerminalTemplateScreen,
            };
            
            shape.Provider = this;
            return shape;
        }
        
        /// <summary>
        ///     Gets or creates the <see cref = "global::PolyType.Abstractions.IObjectTypeShape{T}.GetProperties" /> factory for <see cref="global::Shared.Common.Entities.TerminalTemplateScreen" />.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalTemplateScreen()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "TerminalTemplateId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalTemplateId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalTemplateId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalTemplateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "TerminalScreenId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalScreenId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalScreenId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreenId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, int>
                {
                    Position = 2,
                    Name = "SortOrder",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Int32,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).SortOrder,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).SortOrder = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::Shared.Common.Entities.TerminalScreen>
                {
                    Position = 3,
                    Name = "TerminalScreen",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = TerminalScreen,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalScreen,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).TerminalScreen = __value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.TerminalScreen), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).Id,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).Id = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).CreatedByUserId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).CreatedByUserId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).UpdatedByUserId,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).UpdatedByUserId = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = DateTime,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).CreatedAt,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).CreatedAt = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = DateTime,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).UpdatedAt,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).UpdatedAt = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, bool>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                    PropertyType = Boolean,
                    Getter = static __obj => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).IsDeleted,
                    Setter = static (ref __obj, __value) => ((Shared.Common.Entities.TerminalTemplateScreen)__obj).IsDeleted = __value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }
    }
}
#pragma warning restore
