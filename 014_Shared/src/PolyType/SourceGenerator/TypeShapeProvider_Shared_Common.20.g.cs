namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    #pragma warning disable CS0169, IDE0051 // Is never used, Remove unused private member
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.Boolean"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<bool> Boolean { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.DateTime"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.DateTime> DateTime { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.Guid"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.Guid> Guid { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.Collections.Generic.List{T}"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.Collections.Generic.List<global::System.Guid>> List_Guid { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.Nullable{T}"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<bool?> Nullable_Boolean { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::System.Nullable{T}"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.Guid?> Nullable_Guid { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::Shared.Common.Entities.ProductType"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductType> ProductType { get; }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::Shared.Common.Entities.Supplier"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Supplier> Supplier { get; }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_Supplier()
        {
            {
                return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Supplier, global::PolyType.SourceGenModel.EmptyArgumentState>()
                {
                    DeclaringType = Supplier,
                    DefaultConstructor = static () => new global::Shared.Common.Entities.Supplier(),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Supplier).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    IsPublic = true,
                };
            }
        }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::Shared.Common.Filters.SupplierFilter"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.SupplierFilter> SupplierFilter
        {
            get => __SupplierFilter ?? __Init_Singleton(ref __SupplierFilter, __Create_SupplierFilter());
        }
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.SupplierFilter> __SupplierFilter;

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2067", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2070", Justification = "Any trimming warning would have been reported by source generator.")]
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.SupplierFilter> __Create_SupplierFilter()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.SupplierFilter>()
            {
                PropertiesFactory = __CreateProperties_SupplierFilter,
                ConstructorFactory = __CreateConstructor_SupplierFilter,
            };
            result.Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_SupplierFilter()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.SupplierFilter, bool?>()
                {
                    Position = 0,
                    Name = "IsActive",
                    DeclaringType = SupplierFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.SupplierFilter obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Filters.SupplierFilter obj, bool? value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.SupplierFilter, bool?>()
                {
                    Position = 1,
                    Name = "SuppliesEggs",
                    DeclaringType = SupplierFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.SupplierFilter obj) => obj.SuppliesEggs,
                    Setter = static (ref global::Shared.Common.Filters.SupplierFilter obj, bool? value) => obj.SuppliesEggs = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetProperty("SuppliesEggs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.SupplierFilter, global::System.Collections.Generic.List<global::System.Guid>>()
                {
                    Position = 2,
                    Name = "ProductTypeIds",
                    DeclaringType = SupplierFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Shared.Common.Filters.SupplierFilter obj) => obj.ProductTypeIds,
                    Setter = static (ref global::Shared.Common.Filters.SupplierFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetProperty("ProductTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.SupplierFilter, bool?>()
                {
                    Position = 3,
                    Name = "HasEggProducerSites",
                    DeclaringType = SupplierFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.SupplierFilter obj) => obj.HasEggProducerSites,
                    Setter = static (ref global::Shared.Common.Filters.SupplierFilter obj, bool? value) => obj.HasEggProducerSites = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetProperty("HasEggProducerSites", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.SupplierFilter, bool?>()
                {
                    Position = 4,
                    Name = "HasPendingRequests",
                    DeclaringType = SupplierFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.SupplierFilter obj) => obj.HasPendingRequests,
                    Setter = static (ref global::Shared.Common.Filters.SupplierFilter obj, bool? value) => obj.HasPendingRequests = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetProperty("HasPendingRequests", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                }
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_SupplierFilter()
        {
            {
                return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.SupplierFilter, global::PolyType.SourceGenModel.EmptyArgumentState>()
                {
                    DeclaringType = SupplierFilter,
                    DefaultConstructor = static () => new global::Shared.Common.Filters.SupplierFilter(),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.SupplierFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    IsPublic = true,
                };
            }
        }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::Shared.Common.Entities.SupplierProductType"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.SupplierProductType> SupplierProductType
        {
            get => __SupplierProductType ?? __Init_Singleton(ref __SupplierProductType, __Create_SupplierProductType());
        }
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.SupplierProductType> __SupplierProductType;

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2067", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2070", Justification = "Any trimming warning would have been reported by source generator.")]
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.SupplierProductType> __Create_SupplierProductType()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.SupplierProductType>()
            {
                PropertiesFactory = __CreateProperties_SupplierProductType,
                ConstructorFactory = __CreateConstructor_SupplierProductType,
            };
            result.Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_SupplierProductType()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.Guid?>()
                {
                    Position = 0,
                    Name = "SupplierId",
                    DeclaringType = SupplierProductType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.SupplierId,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.Guid? value) => obj.SupplierId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.SupplierProductType).GetProperty("SupplierId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.Guid?>()
                {
                    Position = 1,
                    Name = "ProductTypeId",
                    DeclaringType = SupplierProductType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.ProductTypeId,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.Guid? value) => obj.ProductTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.SupplierProductType).GetProperty("ProductTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::Shared.Common.Entities.Supplier?>()
                {
                    Position = 2,
                    Name = "Supplier",
                    DeclaringType = SupplierProductType,
                    PropertyType = Supplier,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.Supplier,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::Shared.Common.Entities.Supplier? value) => obj.Supplier = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.SupplierProductType).GetProperty("Supplier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Shared.Common.Entities.Supplier), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::Shared.Common.Entities.ProductType?>()
                {
                    Position = 3,
                    Name = "ProductType",
                    DeclaringType = SupplierProductType,
                    PropertyType = ProductType,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.ProductType,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::Shared.Common.Entities.ProductType? value) => obj.ProductType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.SupplierProductType).GetProperty("ProductType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Shared.Common.Entities.ProductType), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.Guid?>()
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = SupplierProductType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.Guid?>()
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = SupplierProductType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.Guid?>()
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = SupplierProductType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.DateTime>()
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = SupplierProductType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, global::System.DateTime>()
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = SupplierProductType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.SupplierProductType, bool>()
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = SupplierProductType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.SupplierProductType obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.SupplierProductType obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_SupplierProductType()
        {
            {
                return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.SupplierProductType, global::PolyType.SourceGenModel.EmptyArgumentState>()
                {
                    DeclaringType = SupplierProductType,
                    DefaultConstructor = static () => new global::Shared.Common.Entities.SupplierProductType(),
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.SupplierProductType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    IsPublic = true,
                };
            }
        }

        /// <summary>
        /// Provides an <see cref="global::PolyType.Abstractions.ITypeShape"/> instance for the <see cref="global::Shared.Common.Entities.Terminal"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal> Terminal
        {
            get => __Terminal ?? __Init_Singleton(ref __Terminal, __Create_Terminal());
        }
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal> __Terminal;

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2067", Justification = "Any trimming warning would have been reported by source generator.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2070", Justification = "Any trimming warning would have been reported by source generator.")]
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal> __Create_Terminal()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Terminal>()
            {
                PropertiesFactory = __CreateProperties_Terminal,
                ConstructorFactory = __CreateConstructor_Terminal,
            };
            result.Provider = this;
            return result;
        }
    }
    #pragma warning restore CS0169, IDE0051
}
