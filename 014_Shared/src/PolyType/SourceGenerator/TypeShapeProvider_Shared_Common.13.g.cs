namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static obj => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static obj => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = List_ProductHandlingUnitTypeMapping,
                    Getter = static obj => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                }
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
            {
                DeclaringType = PaginatedResult_ProductHandlingUnitTypeMapping,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_ProductHandlingUnitTypeMapping,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default, 5, 1),
                ParameterizedConstructor = static (ref state) => new global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>{ Items = state.Arguments.Items, TotalItems = state.Arguments.TotalItems, PageSize = state.Arguments.PageSize, TotalPages = state.Arguments.TotalPages, CurrentPage = state.Arguments.CurrentPage },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_ProductHandlingUnitTypeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Items,
                    Setter = static (ref state, value) => state.Arguments.Items = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null)
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.TotalItems,
                    Setter = static (ref state, value) => state.Arguments.TotalItems = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.PageSize,
                    Setter = static (ref state, value) => state.Arguments.PageSize = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.TotalPages,
                    Setter = static (ref state, value) => state.Arguments.TotalPages = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.CurrentPage,
                    Setter = static (ref state, value) => state.Arguments.CurrentPage = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
                }
            };
        }

        private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value) => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems_Delegate ??= __Init_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value) => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize_Delegate ??= __Init_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value) => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages_Delegate ??= __Init_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value) => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage_Delegate ??= __Init_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_Items(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> value) => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_Items_Delegate ??= __Init_PaginatedResult_ProductHandlingUnitTypeMapping_Items()).Invoke(obj, value);

        /// <summary>
        /// Gets a <see cref="global::PolyType.Abstractions.ITypeShape"/> instance that represents the type <see cref="global::Shared.Common.Common.PaginatedResult{global::Shared.Common.Entities.Role}"/>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>> PaginatedResult_Role => __PaginatedResult_Role ?? __Init_Singleton(ref __PaginatedResult_Role, __Create_PaginatedResult_Role());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>> __Create_PaginatedResult_Role()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Role,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Role,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Role()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = PaginatedResult_Role,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = PaginatedResult_Role,
                    PropertyType = Int32,
                    Getter = static obj => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = PaginatedResult_Role,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = PaginatedResult_Role,
                    PropertyType = Int32,
                    Getter = static obj => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = PaginatedResult_Role,
                    PropertyType = List_Role,
                    Getter = static obj => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Role>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                }
            };
        }
    }
}
