/*
 * Describes types to the PolyType shape model through one provider: each public shape property
 * builds its shape on first read and keeps it in a backing field for later reads. The __Create_
 * methods assemble object shapes by setting the provider and attaching property and constructor
 * factories as delegates. For TradeLot, the property list gives ten members with getters, setters
 * where writable, reflection lookups and nullability flags. The constructor shape makes an
 * instance through its parameterless constructor. Shapes point at each other through this
 * provider's own properties, such as this.TradeLot and this.String, so they stay tied to one
 * provider instance.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Reads the backing field first. Only when it is null does it build a new shape and pass
        /// the field by reference to __Init_Singleton, returning that call's result. Once the field
        /// holds a value, later reads return it without calling __Create_UInt64 again.
        /// </summary>
        public global::PolyType.ITypeShape<ulong> UInt64 => __UInt64 ?? this.__Init_Singleton(ref __UInt64, __Create_UInt64());
        public global::PolyType.ITypeShape<global::PolyType.Abstractions.Unit> Unit => __Unit ?? this.__Init_Singleton(ref __Unit, __Create_Unit());
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM> UOM => __UOM ?? this.__Init_Singleton(ref __UOM, __Create_UOM());

        /// <summary>
        /// Builds TradeLot's property shapes in a fixed order. Position runs from 0 to 9 and equals
        /// each entry's index in the returned array. The first four entries resolve their
        /// reflection info on TradeLot. The last six resolve it on BaseDbEntity, but they are still
        /// read and written through a TradeLot cast. Each call returns a new array.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TradeLot()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, string> {
                    // MemberInfoFactory casts -1 to BindingFlags, which sets every flag bit, so
                    // public, non-public, instance and static members all qualify. The match also
                    // requires the stated property type and no index parameters (Type.EmptyTypes).
                    // The getter casts its argument to TradeLot before reading Code.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.String,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).Code,
                    Setter = static (ref obj, value ) =>
                    {
                        // The pattern test fails for a null target as well as for an object that
                        // is not a TradeLot. Writing into a missing instance therefore throws
                        // InvalidCastException here, not NullReferenceException.
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.Code = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("Code", (global::System.Reflection.BindingFlags)(-1), null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime> {
                    // ProductionDate uses the shared DateTime shape, the same one CreatedAt and
                    // UpdatedAt use at positions 7 and 8. It is settable with the same null check
                    // as Code.
                    Position = 1,
                    Name = "ProductionDate",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).ProductionDate,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.ProductionDate = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("ProductionDate", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::Shared.Common.Enums.EggProducerTypeCode> {
                    // EggProducerTypeCode has its own shape from this provider and carries a
                    // setter and both non-nullable flags, like Code.
                    Position = 2,
                    Name = "EggProducerTypeCode",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.EggProducerTypeCode,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).EggProducerTypeCode,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.EggProducerTypeCode = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("EggProducerTypeCode", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::Shared.Common.Enums.EggProducerTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::Shared.Common.ValueObjects.EggProducerType> {
                    // No Setter and no IsSetterPublic are given, so this property is described as
                    // read-only, with only a getter and reflection info.
                    Position = 3,
                    Name = "EggProducerType",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.EggProducerType,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).EggProducerType,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("EggProducerType", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::Shared.Common.ValueObjects.EggProducerType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Nullable<global::System.Guid>> {
                    // Id is a Nullable<Guid>, so both non-nullable flags are left unset and null
                    // is a valid value to read or write. The reflection lookup searches
                    // BaseDbEntity by the string "Id", so renaming the property there must be
                    // matched in that string.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).Id,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.Id = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Nullable<global::System.Guid>> {
                    // This entry shares the Nullable_Guid shape with Id and UpdatedByUserId. Like
                    // them, it sets no non-nullable flags.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).CreatedByUserId,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.CreatedByUserId = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Nullable<global::System.Guid>> {
                    // This entry is built the same way as CreatedByUserId, with only the name and
                    // the assigned property differing. A copy-edit that misses one of the three
                    // places, which are the name, the getter/setter and the lookup string, would
                    // leave them out of step.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).UpdatedByUserId,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.UpdatedByUserId = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime> {
                    // CreatedAt is a DateTime value type and carries both non-nullable flags,
                    // unlike the Guid? entries before it.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).CreatedAt,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.CreatedAt = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime> {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).UpdatedAt,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.UpdatedAt = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", (global::System.Reflection.BindingFlags)(-1), null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, bool> {
                    // IsDeleted is the last entry, at position 9. A new property would go after it
                    // as Position 10, keeping Position equal to the array index.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = this.TradeLot,
                    PropertyType = this.Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.TradeLot)obj).IsDeleted,
                    Setter = static (ref obj, value ) =>
                    {
                        if ((object)obj is not global::Shared.Common.Entities.TradeLot impl)
                        {
                            throw new global::System.InvalidCastException();
                        }
                        impl.IsDeleted = value;
                    }
                    ,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", (global::System.Reflection.BindingFlags)(-1), null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes creating a TradeLot with no arguments, with EmptyArgumentState as the
        /// argument-state type. DefaultConstructor calls new TradeLot() directly, while
        /// MethodBaseFactory finds a parameterless constructor by reflection under every binding
        /// flag.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TradeLot()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TradeLot, global::PolyType.SourceGenModel.EmptyArgumentState> {
                DeclaringType = this.TradeLot,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TradeLot(),
                MethodBaseFactory = static () => (global::System.Reflection.MethodBase?)typeof(global::Shared.Common.Entities.TradeLot).GetConstructor((global::System.Reflection.BindingFlags)(-1), null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// ulong gets an object shape with only its provider set. It has no properties factory and
        /// no constructor factory, so none of its members are described.
        /// </summary>
        private global::PolyType.ITypeShape<ulong> __Create_UInt64()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<ulong>
            {
                Provider = this,
            };

            return shape;
        }

        /// <summary>
        /// Unit's shape sets a constructor factory but no properties factory.
        /// </summary>
        private global::PolyType.ITypeShape<global::PolyType.Abstractions.Unit> __Create_Unit()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::PolyType.Abstractions.Unit>
            {
                Provider = this,
                ConstructorFactory = __CreateConstructor_Unit,
            };

            return shape;
        }

        /// <summary>
        /// DefaultConstructor returns default(Unit) instead of calling a constructor.
        /// MethodBaseFactory still looks for a parameterless constructor, and the cast to nullable
        /// MethodBase lets that lookup come back null.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Unit()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::PolyType.Abstractions.Unit, global::PolyType.SourceGenModel.EmptyArgumentState> {
                DeclaringType = this.Unit,
                DefaultConstructor = static () => default(global::PolyType.Abstractions.Unit),
                MethodBaseFactory = static () => (global::System.Reflection.MethodBase?)typeof(global::PolyType.Abstractions.Unit).GetConstructor((global::System.Reflection.BindingFlags)(-1), null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// UOM is the only one of the three shapes built in this part that attaches both a
        /// properties factory and a constructor factory. Both are assigned as method-group
        /// delegates rather than invoked, so no property or constructor shapes are built inside
        /// this method.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM> __Create_UOM()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.UOM>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_UOM,
                ConstructorFactory = __CreateConstructor_UOM,
            };

            return shape;
        }
    }
}
